/*
 * Outcome of a service request as held in ServiceRequestEventArgs.Result, where zero means
 * success.
 */
namespace PRIRETIA.ACE.CLI.Foundation.A4
{
    public enum ServiceRequestResult
    {
        Succeeded = 0,
        TimedOut = 1,
        Failed = 2
    }
}
