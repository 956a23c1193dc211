using System;

namespace PRIRETIA.ACE.CLI.Foundation.A4
{
	/// <summary>
	/// Enumeration of the A4 preset values
	/// </summary>
    [Serializable]
    [CLSCompliant(true)]
    public enum A4Preset
    {
        /// <summary>
        /// Explicit zero anchors the numbering, so Balanced is 1 and Responsive is 2.
        /// </summary>
        PowerSaving = 0,
        Balanced,
        Responsive
    }
}
