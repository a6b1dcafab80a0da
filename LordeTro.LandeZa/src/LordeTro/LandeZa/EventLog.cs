using LordeTro.Shared.Infrastructure;

namespace LordeTro.LandeZa
{
    /// <summary>
    /// Writes the migrations' progress to the service log.
    /// </summary>
    internal static class EventLog
    {
        internal static void Log(string message)
        {
            Logger.Instance.WriteToLogFile(message, EventSeverity.Info);
        }
    }
}
