/*
 * Declares a contract for reading and writing two on/off switches and a numeric AS4 preset.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    /// <summary>
    /// Interface to host AS4 data
    /// </summary>
    public interface IAS4
    {
	    #region public properties
        bool AS4Enabled
        {
            get;
            set;
        }

        bool DynamicHAEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as int, so this contract sets no range on accepted values.
        /// </summary>
        int AS4Preset
        {
            get;
            set;
        }
	    #endregion
    }
}
