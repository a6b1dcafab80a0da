using System;
using System.Diagnostics;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgent.Infrastructure
{
    internal static class BannerTransportAgentConstants
    {
        /// <summary>The snap-in's trace source; its messages also go to the log file.</summary>
        internal static readonly TraceSource TraceSource = new TraceSource("LordeTro.BannerTransportAgentMMC", SourceLevels.Warning);
    }

    internal static class TraceManager
    {
        internal static TraceSource GetTraceSource()
        {
            return BannerTransportAgentConstants.TraceSource;
        }
    }

    internal static class TraceSourceExtensions
    {
        internal static void TraceException(this TraceSource traceSource, Exception exception, string message, EventSeverity severity = EventSeverity.Error)
        {
            traceSource.TraceEvent(severity >= EventSeverity.Error ? TraceEventType.Error : TraceEventType.Warning, 0, "{0}: {1}", message, exception);
            Logger.Instance.WriteException(exception, message, severity);
        }
    }
}
