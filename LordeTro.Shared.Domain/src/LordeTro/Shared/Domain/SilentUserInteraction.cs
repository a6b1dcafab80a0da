namespace LordeTro.Shared.Domain
{
    using System;
    using LordeTro.Shared.Infrastructure;
    using LordeTro.Shared.Infrastructure.Interfaces;

    /// <summary>
    /// A user interaction that shows nothing and asks nothing: messages go to the log, questions are answered no.
    /// </summary>
    public sealed class SilentUserInteraction : IUserInteraction
    {
        public bool ShowMessage(string title, string message, EventSeverity messageSeverity, bool neverShowAgainOption = false)
        {
            Logger.Log(EventTitle.NA, title + ": " + message, messageSeverity);
            return false;
        }

        public bool GetYesNo(string title, string question, EventSeverity questionSeverity)
        {
            return false;
        }

        public void ShowProgress(string activity, string status, string currentOperation, bool showProgress, int percentComplete,
                                 int secondsRemaining, bool toShow = true)
        {
        }

        public void ShowException(string callerName, Exception exception, EventSeverity messageSeverity)
        {
            Logger.Log(EventTitle.NA, exception, callerName, messageSeverity);
        }

        public void ShowUrl(string url)
        {
        }

        public void ShowHelp(string htmlFileName)
        {
        }
    }
}
