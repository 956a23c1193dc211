/*
 * Carries the outcome of one named service request as event data. The name and result are fixed by
 * the only constructor, while the failure reason and error code can be filled in afterwards.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    using System;


    public class ServiceRequestEventArgs : EventArgs
    {
        #region Class Attributes

        private String Name_ = null;
        private ServiceRequestResult Result_ = ServiceRequestResult.Failed;
        /// <summary>
        /// FailureReason_ stays null and Error_ stays 0 unless a caller sets them, whatever the
        /// result.
        /// </summary>
        private String FailureReason_ = null;

        private Int32 Error_ = 0;


        #endregion
        #region Class Properties

        public String Name
        {
            get { return Name_; }
        }

        public ServiceRequestResult Result
        {
            get { return Result_; }
        }

        public String FailureReason
        {
            get { return FailureReason_; }
            set { FailureReason_ = value; }
        }

        public Int32 Error
        {
            get { return Error_; }
            set { Error_ = value; }
        }

        #endregion

        #region Constructor
        public ServiceRequestEventArgs(String name, ServiceRequestResult result)
        {
            Name_ = name;
            Result_ = result;
        }
        #endregion
        
    }
}
