// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole.Advanced): the console's dialogs, shown as plain Windows Forms dialogs.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    public sealed class Console
    {
        /// <summary>The console's main window, owner of the dialogs; set by the host.</summary>
        public IWin32Window Owner { get; set; }

        public DialogResult ShowDialog(Form form)
        {
            return Owner == null ? form.ShowDialog() : form.ShowDialog(Owner);
        }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(Owner, parameters.Text, parameters.Caption, parameters.Buttons, parameters.Icon, parameters.DefaultButton);
        }
    }

    public sealed class MessageBoxParameters
    {
        public string Text { get; set; }

        public string Caption { get; set; }

        public MessageBoxButtons Buttons { get; set; }

        public MessageBoxIcon Icon { get; set; }

        public MessageBoxDefaultButton DefaultButton { get; set; }
    }
}
