namespace LordeTro.Shared.Domain
{
    using System;
    using LordeTro.Shared.Infrastructure;

    /// <summary>
    /// Writes the events of the directory searcher to the log.
    /// </summary>
    public static class EventManager
    {
        public static void WriteEvent(string message, EventSeverity severity)
        {
            Logger.Log(EventTitle.NA, message, severity);
        }

        public static void WriteEvent(Exception exception, string preText)
        {
            Logger.Log(EventTitle.NA, exception, preText);
        }
    }
}
