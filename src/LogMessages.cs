namespace PRIRETIA.ACE.LOG.Foundation
{
    using System;

    /// <summary>
    /// Writes log messages to standard error, one line each.
    /// </summary>
    public static class LogMessages
    {
        #region Exposed Methods

        public static void LogError(String message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        public static void Exception(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception.GetType().FullName + ": " + exception.Message);
        }

        #endregion
    }
}
