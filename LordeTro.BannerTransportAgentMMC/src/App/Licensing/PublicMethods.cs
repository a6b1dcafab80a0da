using System;
using System.Windows.Forms;

namespace App.Licensing
{
    internal static class PublicMethods
    {
        /// <summary>Shows an error: the message format is filled with the exception's message.</summary>
        internal static void ShowErrorMessageBox(string messageFormat, Exception ex, string caption)
        {
            MessageBox.Show(string.Format(messageFormat, ex.Message), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
