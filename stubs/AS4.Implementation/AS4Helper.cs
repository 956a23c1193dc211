// Stand-in for the A4 package's implementation (the real one drives an adaptive-sleep service and
// its ACPI driver on a device); the service is a flag and its settings are kept in memory.
namespace AS4.Implementation
{
    using PRIRETIA.ACE.CLI.Foundation.A4;

    public class AS4Helper : IAS4Helper
    {
        #region Class Properties and Attributes

        private bool Running_ = false;
        private AS4ServiceStatus Feedback_ = AS4ServiceStatus.STATUS_OK;
        private bool AS4Enabled_;
        private bool DynamicHAEnabled_;
        private bool UserHeuristicsLock_;
        private uint AS4Preset_;
        /// <summary>
        /// Indexed by SleepType, so S3 and S4 keep separate timers.
        /// </summary>
        private AbsoluteTime[] AbsoluteTimers_;
        private uint[] RelativeTimers_;

        public bool AS4Enabled
        {
            get { return AS4Enabled_; }
            set { AS4Enabled_ = value; }
        }

        public bool DynamicHAEnabled
        {
            get { return DynamicHAEnabled_; }
            set { DynamicHAEnabled_ = value; }
        }

        public uint AS4Preset
        {
            get { return AS4Preset_; }
            set { AS4Preset_ = value; }
        }

        /// <summary>
        /// The status of the last call.
        /// </summary>
        public uint AS4ServiceFeedback
        {
            get { return (uint)Feedback_; }
        }

        internal bool Running
        {
            get { return Running_; }
        }

        #endregion

        #region Constructor

        public AS4Helper()
        {
            Reset();
        }

        #endregion

        #region Exposed Methods

        public AS4ServiceStatus Initialize()
        {
            Running_ = true;
            return Report(AS4ServiceStatus.STATUS_OK);
        }

        public AS4ServiceStatus UnInitialize()
        {
            Running_ = false;
            return Report(AS4ServiceStatus.STATUS_OK);
        }

        public AS4ServiceStatus GetAdaptiveSleepStatus(ref bool bEnable)
        {
            return Copy(ref bEnable, AS4Enabled_);
        }

        public AS4ServiceStatus SetAdaptiveSleepStatus(bool bEnable)
        {
            return Copy(ref AS4Enabled_, bEnable);
        }

        public AS4ServiceStatus GetDynamicHAStatus(ref bool bEnable)
        {
            return Copy(ref bEnable, DynamicHAEnabled_);
        }

        public AS4ServiceStatus SetDynamicHAStatus(bool bEnable)
        {
            return Copy(ref DynamicHAEnabled_, bEnable);
        }

        public AS4ServiceStatus GetUserHeuristicsLockStatus(ref bool bLock)
        {
            return Copy(ref bLock, UserHeuristicsLock_);
        }

        public AS4ServiceStatus SetUserHeuristicsLockStatus(bool bLock)
        {
            return Copy(ref UserHeuristicsLock_, bLock);
        }

        /// <summary>
        /// The stand-in keeps no history, so there is nothing to delete.
        /// </summary>
        public AS4ServiceStatus DeleteHistory(uint ulSessionId)
        {
            return Check();
        }

        public AS4ServiceStatus GetAbsoluteTimer(SleepType st, ref AbsoluteTime at)
        {
            return Copy(ref at, AbsoluteTimers_[(int)st]);
        }

        public AS4ServiceStatus SetAbsoluteTimer(SleepType st, AbsoluteTime at)
        {
            return Copy(ref AbsoluteTimers_[(int)st], at);
        }

        public AS4ServiceStatus GetRelativeTimer(SleepType st, ref uint uDuration)
        {
            return Copy(ref uDuration, RelativeTimers_[(int)st]);
        }

        public AS4ServiceStatus SetRelativeTimer(SleepType st, uint uDuration)
        {
            return Copy(ref RelativeTimers_[(int)st], uDuration);
        }

        public AS4ServiceStatus RestoreFactoryDefault()
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) Reset();
            return status;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Every call but Initialize and UnInitialize needs the service running.
        /// </summary>
        private AS4ServiceStatus Check()
        {
            return Report(Running_ ? AS4ServiceStatus.STATUS_OK : AS4ServiceStatus.STATUS_SERVICE_NOT_RUNNING);
        }

        /// <summary>
        /// Copies value into target while the service runs; the Get and Set calls all go through it.
        /// </summary>
        private AS4ServiceStatus Copy<T>(ref T target, T value)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) target = value;
            return status;
        }

        private AS4ServiceStatus Report(AS4ServiceStatus status)
        {
            Feedback_ = status;
            return status;
        }

        /// <summary>
        /// Puts the settings back to the state of a new helper.
        /// </summary>
        private void Reset()
        {
            AS4Enabled_ = false;
            DynamicHAEnabled_ = false;
            UserHeuristicsLock_ = false;
            AS4Preset_ = 0;
            AbsoluteTimers_ = new AbsoluteTime[2];
            RelativeTimers_ = new uint[2];
        }

        #endregion
    }
}
