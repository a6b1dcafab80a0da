using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;
using Console = Microsoft.ManagementConsole.Advanced.Console;
using LordeTro.Shared.Infrastructure;
using LordeTro.Shared.Infrastructure.Interfaces;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.Mmc.Models
{
    /// <summary>
    /// Talks to the user through the MMC console's dialogs.
    /// </summary>
    internal sealed class MmcUserInteraction : IUserInteraction
    {
        private readonly Console _console;
        private readonly string _caption;
        private readonly Icon _icon;

        internal MmcUserInteraction(Console console, string caption, Icon icon)
        {
            _console = console;
            _caption = caption;
            _icon = icon;
        }

        private DialogResult Show(string title, string text, MessageBoxButtons buttons, EventSeverity severity)
        {
            var parameters = new MessageBoxParameters();
            parameters.Caption = string.IsNullOrEmpty(title) ? _caption : title;
            parameters.Text = text;
            parameters.Buttons = buttons;
            parameters.Icon = severity >= EventSeverity.Error ? MessageBoxIcon.Error
                : severity == EventSeverity.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
            return _console.ShowDialog(parameters);
        }

        public bool ShowMessage(string title, string message, EventSeverity messageSeverity, bool neverShowAgainOption = false)
        {
            return Show(title, message, MessageBoxButtons.OK, messageSeverity) == DialogResult.OK;
        }

        public bool GetYesNo(string title, string question, EventSeverity questionSeverity)
        {
            return Show(title, question, MessageBoxButtons.YesNo, questionSeverity) == DialogResult.Yes;
        }

        public void ShowProgress(string activity, string status, string currentOperation, bool showProgress, int percentComplete,
                                 int secondsRemaining, bool toShow = true)
        {
        }

        public void ShowException(string callerName, Exception exception, EventSeverity messageSeverity)
        {
            Show(callerName, exception.Message, MessageBoxButtons.OK, messageSeverity);
        }

        public void ShowUrl(string url)
        {
            Show(_caption, url, MessageBoxButtons.OK, EventSeverity.Information);
        }

        public void ShowHelp(string htmlFileName)
        {
            Help.ShowHelp(null, htmlFileName);
        }
    }

    /// <summary>
    /// Checks the product for updates and tells the user the result.
    /// </summary>
    internal static class UserInteractionManager
    {
        internal static void Show(IUserInteraction userInteraction, ProductInfo productInfo, bool showWhenCurrent)
        {
            ProductUpdateStatus status = productInfo.CheckForUpdates();
            switch (status.SupplementaryInfo.Status)
            {
                case VersionCheckStatus.NewerVersionAvailable:
                    userInteraction.ShowMessage(productInfo.Name, string.Format("{0} {1} is available.", productInfo.Name, status.AvailableVersion), EventSeverity.Information);
                    break;
                case VersionCheckStatus.NoNewUpdates:
                    if (showWhenCurrent)
                    {
                        userInteraction.ShowMessage(productInfo.Name, string.Format("{0} {1} is up to date.", productInfo.Name, productInfo.Version), EventSeverity.Information);
                    }
                    break;
                default:
                    userInteraction.ShowMessage(productInfo.Name, "The update information could not be retrieved.", EventSeverity.Warning);
                    break;
            }
        }
    }
}
