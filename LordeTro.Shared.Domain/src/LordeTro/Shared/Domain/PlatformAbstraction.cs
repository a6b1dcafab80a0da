namespace LordeTro.Shared.Domain
{
    using System;
    using System.Threading;
    using LordeTro.Shared.Infrastructure;

    /// <summary>
    /// Waits and event log writes of the searchers.
    /// </summary>
    public static class PlatformAbstraction
    {
        public const string PowerShellEventSourceName = "PowerShell";

        public static readonly EventLogWriter EventLog = new EventLogWriter();

        public static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        public sealed class EventLogWriter
        {
            public void Write(string source, Exception exception, int eventId)
            {
                Logger.LogError(source, exception, eventId.ToString());
            }

            public void Write(string source, string message, EventSeverity severity)
            {
                Logger.Log(EventTitle.NA, source + ": " + message, severity);
            }
        }
    }
}
