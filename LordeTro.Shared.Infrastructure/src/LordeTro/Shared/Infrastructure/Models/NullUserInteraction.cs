/*
 * Implements IUserInteraction with no user interface: each prompt returns a preset answer and each
 * display call does nothing, so callers can run without a user present.
 */
using System;
using LordeTro.Shared.Infrastructure.Interfaces;

namespace LordeTro.Shared.Infrastructure.Models
{
    public sealed class NullUserInteraction : IUserInteraction
    {
        #region IUserInteraction Members

        /// <summary>
        /// Preset answer returned by both ShowMessage and GetYesNo; it stays false until a caller
        /// sets it.
        /// </summary>
        public bool YesNoAnswer { get; set; }

        /// <summary>
        /// Ignores all arguments, including the never-show-again option, and reports YesNoAnswer as
        /// if the user had chosen it.
        /// </summary>
        public bool ShowMessage(string title,
                                string message,
                                EventSeverity messageSeverity,
                                bool neverShowAgainOption = false)
        {
            return YesNoAnswer;
        }

        public bool GetYesNo(string title,
                             string question,
                             EventSeverity questionSeverity)
        {
            return YesNoAnswer;
        }

        /// <summary>
        /// Progress, exceptions, links and help requests are dropped silently; nothing is shown or
        /// recorded.
        /// </summary>
        public void ShowProgress(string activity,
                                 string status,
                                 string currentOperation,
                                 bool showProgress,
                                 int percentComplete,
                                 int secondsRemaining,
                                 bool toShow)
        {
        }

        public void ShowException(string callerName,
                                  Exception exception,
                                  EventSeverity messageSeverity)
        {
        }

        public void ShowUrl(string url)
        {
        }

        public void ShowHelp(string htmlFileName)
        {
        }

        #endregion
    }
}
