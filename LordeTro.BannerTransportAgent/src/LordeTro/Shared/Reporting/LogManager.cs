using System;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.Shared.Reporting
{
    public static class LogManager
    {
        public static void Application(string source, string messageId, string message, EventSeverity severity)
        {
            Logger.Instance.WriteToLogFile(string.Format("{0} [{1}] {2}", source, messageId, message), severity);
        }

        public static void LogError(string source, Exception exception, string message)
        {
            Logger.Instance.WriteException(exception, source + ": " + message);
        }
    }
}
