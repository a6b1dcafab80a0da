using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgent.Common.Diagnostics
{
    public static class Helper
    {
        /// <summary>
        /// Writes an audit entry for the agent's version to the event log.
        /// </summary>
        public static void CreateLogAudit(EventSeverity severity, string version, int category, int eventId)
        {
            Logger.Instance.WriteToEventViewer(string.Format("BannerTransportAgent {0} (category {1})", version, category), severity, eventId);
        }
    }
}
