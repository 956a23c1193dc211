/*
 * Declares a helper contract whose calls report an AS4ServiceStatus and hand read values back
 * through ref parameters, with timers chosen per SleepType and absolute timers passed as
 * AbsoluteTime.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    public enum AS4ServiceStatus
    {
        /// <summary>
        /// These values part from the Status enum above 1: 2 means STATUS_SERVICE_NOT_RUNNING here
        /// but STATUS_INVALID_ARG there, so the two must not be cast into each other.
        /// </summary>
        STATUS_OK = 0,
        STATUS_FAILED = 1,
        STATUS_SERVICE_NOT_RUNNING = 2,
        STATUS_ACPIDRIVER_NOT_EXISTING = 3,
    }

    public enum SleepType
    {
        S3 = 0,
        S4 = 1
    }

    public enum PowerPlanFlag
    {
        POWERPLAN_BALANCED = 0,
        POWERPLAN_POWER_SAVE = 1,
        POWERPLAN_HIGH_PERFORMANCE = 2
    }

    /// <summary>
    /// The time that an absolute timer is set to, or read back as.
    /// </summary>
    public struct AbsoluteTime
    {
        /// <summary>
        /// The fields are plain uint with no range checks, so the struct itself accepts values such
        /// as minute 75.
        /// </summary>
        public uint Minute { get; set; }
        public uint Hour { get; set; }
        public uint Day { get; set; }
        public uint Month { get; set; }
        public uint Year { get; set; }
    }

    public interface IAS4Helper
    {
        bool AS4Enabled { get; set; }
        bool DynamicHAEnabled { get; set; }
        uint AS4Preset { get; set; }
        uint AS4ServiceFeedback { get; }

        AS4ServiceStatus Initialize();
        AS4ServiceStatus UnInitialize();
        /// <summary>
        /// A ref argument must be definitely assigned before the call, and the read value comes
        /// back in it.
        /// </summary>
        AS4ServiceStatus GetAdaptiveSleepStatus(ref bool bEnable);
        AS4ServiceStatus SetAdaptiveSleepStatus(bool bEnable);
        AS4ServiceStatus GetDynamicHAStatus(ref bool bEnable);
        AS4ServiceStatus SetDynamicHAStatus(bool bEnable);
        AS4ServiceStatus GetUserHeuristicsLockStatus(ref bool bLock);
        AS4ServiceStatus SetUserHeuristicsLockStatus(bool bLock);
        AS4ServiceStatus DeleteHistory(uint ulSessionId);
        AS4ServiceStatus GetAbsoluteTimer(SleepType st, ref AbsoluteTime at);
        AS4ServiceStatus SetAbsoluteTimer(SleepType st, AbsoluteTime at);
        AS4ServiceStatus GetRelativeTimer(SleepType st, ref uint uDuration);
        AS4ServiceStatus SetRelativeTimer(SleepType st, uint uDuration);
        AS4ServiceStatus RestoreFactoryDefault();
    };
};
