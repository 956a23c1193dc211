/*
 * Defines status codes and A4ServiceInfo, a serializable value describing one service by name,
 * display name, description and started flag.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    using System;

    public enum Status
    {
        /// <summary>
        /// The only negative value, so a test such as status &gt; 0 does not count it as a failure.
        /// </summary>
        STATUS_OK_FALSE = -1,
        STATUS_OK = 0,
        STATUS_FAILED = 1,
        STATUS_INVALID_ARG = 2,
        STATUS_OUT_OF_MEMORY = 3,
        STATUS_UNSUPPORTED = 4,
        STATUS_SERVICE_NOT_RUNNING = 5,
        STATUS_UNSUPPORTED_ARCHITECTURE = 6,
        STATUS_NOT_AUTHORIZED = 7,
        STATUS_SERVICE_FAILED_TO_START = 8
    }

    [Serializable]
    public struct A4ServiceInfo
    {
        #region Class Properties and Attributes
        private String Name_;
        private String FriendlyName_;
        private String Description_;
        bool Started_;

        /// <summary>
        /// Read-only, so Name can be set only through the constructor, and a default-constructed
        /// struct has a null Name.
        /// </summary>
        public String Name
        {
            get { return Name_; }
        }
        public String FriendlyName
        {
            get { return FriendlyName_; }
            set { FriendlyName_ = value; }
        }
        public String Description
        {
            get { return Description_; }
            set { Description_ = value; }
        }

        public bool Started
        {
            get { return Started_; }
            set { Started_ = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Besides the name, it assigns every other field explicitly, giving null text and false
        /// for Started.
        /// </summary>
        public A4ServiceInfo(String name)
        {
            Name_ = name;
            Description_ = null;
            Started_ = false;
            FriendlyName_ = null;
        }

        #endregion

    }
}
