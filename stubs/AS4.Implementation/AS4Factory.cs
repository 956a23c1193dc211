// Stand-in for the A4 package's implementation (the real one drives an adaptive-sleep service and
// its ACPI driver on a device); it keeps its state in memory.
namespace AS4.Implementation
{
    using PRIRETIA.ACE.CLI.Foundation.A4;

    /// <summary>
    /// The factory that A4Engine loads; Initialize creates the helper and services objects that
    /// GetA4Interface hands out, and Destroy releases them.
    /// </summary>
    public class AS4Factory : IA4Factory
    {
        #region Class Properties and Attributes

        private AS4Helper Helper_ = null;
        private A4Services Services_ = null;

        #endregion

        #region Exposed Methods

        public void Initialize()
        {
            if (Helper_ == null)
            {
                Helper_ = new AS4Helper();
                Services_ = new A4Services(Helper_);
            }
        }

        public void Destroy()
        {
            if (Helper_ != null)
            {
                Helper_.UnInitialize();
            }
            Helper_ = null;
            Services_ = null;
        }

        public object GetA4Interface(string name)
        {
            switch (name)
            {
                case "IAS4Helper":
                    return Helper_;
                case "IA4Services":
                    return Services_;
                default:
                    return null;
            }
        }

        #endregion
    }
}
