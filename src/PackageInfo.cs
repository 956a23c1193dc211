namespace PRIRETIA.ACE.LOG.Foundation.Private
{
    using System;

    /// <summary>
    /// Where a package lies; Location is null for a package that the settings do not list.
    /// </summary>
    public struct PackageInfo
    {
        #region Class Properties and Attributes
        private String Location_;

        public String Location
        {
            get { return Location_; }
        }
        #endregion

        #region Constructors
        public PackageInfo(String location)
        {
            Location_ = location;
        }
        #endregion
    }
}
