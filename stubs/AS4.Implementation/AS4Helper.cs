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
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) bEnable = AS4Enabled_;
            return status;
        }

        public AS4ServiceStatus SetAdaptiveSleepStatus(bool bEnable)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) AS4Enabled_ = bEnable;
            return status;
        }

        public AS4ServiceStatus GetDynamicHAStatus(ref bool bEnable)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) bEnable = DynamicHAEnabled_;
            return status;
        }

        public AS4ServiceStatus SetDynamicHAStatus(bool bEnable)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) DynamicHAEnabled_ = bEnable;
            return status;
        }

        public AS4ServiceStatus GetUserHeuristicsLockStatus(ref bool bLock)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) bLock = UserHeuristicsLock_;
            return status;
        }

        public AS4ServiceStatus SetUserHeuristicsLockStatus(bool bLock)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) UserHeuristicsLock_ = bLock;
            return status;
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
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) at = AbsoluteTimers_[(int)st];
            return status;
        }

        public AS4ServiceStatus SetAbsoluteTimer(SleepType st, AbsoluteTime at)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) AbsoluteTimers_[(int)st] = at;
            return status;
        }

        public AS4ServiceStatus GetRelativeTimer(SleepType st, ref uint uDuration)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) uDuration = RelativeTimers_[(int)st];
            return status;
        }

        public AS4ServiceStatus SetRelativeTimer(SleepType st, uint uDuration)
        {
            AS4ServiceStatus status = Check();
            if (status == AS4ServiceStatus.STATUS_OK) RelativeTimers_[(int)st] = uDuration;
            return status;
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
