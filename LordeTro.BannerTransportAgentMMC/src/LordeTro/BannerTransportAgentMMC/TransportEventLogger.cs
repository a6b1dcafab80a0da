using System;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgentMMC
{
    internal enum TransportEventID
    {
        General = 1,
        ConfigurationInformation = 2
    }

    /// <summary>
    /// Writes the snap-in's events to its log file, naming the source.
    /// </summary>
    internal static class TransportEventLogger
    {
        internal const string EventSource = "BannerTransportAgentMMC";

        internal static void Log(string source, Exception exception, string message, EventSeverity severity = EventSeverity.Error)
        {
            Logger.Instance.WriteException(exception, source + ": " + message, severity);
        }

        internal static void Log(string source, string message, EventSeverity severity, int eventId = (int)TransportEventID.General)
        {
            Logger.Instance.WriteToLogFile(string.Format("{0} ({1}): {2}", source, eventId, message), severity);
        }
    }
}
