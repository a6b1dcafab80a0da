/*
 * Declares event severity levels with alias names, version-check outcomes and an event title, plus
 * a mapping from severity to Windows event log entry types.
 */
using System.Diagnostics;

namespace LordeTro.Shared.Infrastructure
{
    public enum EventSeverity
    {
        Debug = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
        Critical = 4,
        /// <summary>
        /// Aliases share their target's numeric value, so Info, Informational and Notification
        /// compare equal to Information, and High to Error.
        /// </summary>
        Info = Information,
        Informational = Information,
        Notification = Information,
        High = Error
    }

    public enum VersionCheckStatus
    {
        ConnectionError,
        NoNewUpdates,
        NewerVersionAvailable
    }

    public enum EventTitle
    {
        NA
    }

    public static class EventSeverityExtensions
    {
        public static EventLogEntryType ToEventLogEntryType(this EventSeverity severity)
        {
            // Relies on the numeric order: Error, High and Critical all become Error.
            if (severity >= EventSeverity.Error)
                return EventLogEntryType.Error;
            // Debug falls through to Information, because the event log has no debug level.
            return severity == EventSeverity.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
        }
    }
}
