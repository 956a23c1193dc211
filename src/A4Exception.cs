/*
 * Exception thrown by A4Engine when no factory is loaded, carrying an integer status alongside the
 * message.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    using System;

    public class A4Exception : ApplicationException
    {
        #region Propertues and Attributes

        /// <summary>
        /// Stays -1 when the message-only constructor is used, which is the one A4Engine calls.
        /// </summary>
        private int Status_ = -1;

        /// <summary>
        /// The setter lets a handler record a status after construction.
        /// </summary>
        public int Status
        {
            get { return Status_; }
            set { Status_ = value; }
        }

        #endregion

        #region Constructors
        public A4Exception(int status) : base()
        {
            Status_ = status;
        }

        public A4Exception(String message)
            : base(message)
        {
        }

        public A4Exception(int status, String message)
            : base(message)
        {
            Status_ = status;
        }

        public A4Exception(int status, String message, System.Exception innerException)
            : base(message, innerException)
        {
            Status_ = status;
        }

        #endregion
    }
}
