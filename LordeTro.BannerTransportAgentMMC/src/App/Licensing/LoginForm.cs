using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using LordeTro.BannerTransportAgentMMC.Properties;

namespace App.Licensing
{
    /// <summary>
    /// Asks for the server and port of the ConfigurationPoint service and connects to it; OK means connected.
    /// </summary>
    internal sealed class LoginForm : Form
    {
        private readonly TextBox serverTextBox = new TextBox();
        private readonly TextBox portTextBox = new TextBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        internal LoginForm()
        {
            Text = Resources.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);

            var serverLabel = new Label { Text = "Server:", Location = new Point(12, 15), AutoSize = true };
            var portLabel = new Label { Text = "Port:", Location = new Point(12, 45), AutoSize = true };
            serverTextBox.Location = new Point(80, 12);
            serverTextBox.Width = 228;
            portTextBox.Location = new Point(80, 42);
            portTextBox.Width = 80;
            okButton.Text = Resources.OK;
            okButton.Location = new Point(152, 75);
            okButton.Click += Connect;
            cancelButton.Text = Resources.Cancel;
            cancelButton.Location = new Point(233, 75);
            cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { serverLabel, serverTextBox, portLabel, portTextBox, okButton, cancelButton });

            // The last server used, else the one of the snap-in's configuration.
            ServerSettings.Instance.Load();
            serverTextBox.Text = ServerSettings.Instance.ServerName;
            portTextBox.Text = ServerSettings.Instance.Port;
            Uri configured;
            if (string.IsNullOrEmpty(serverTextBox.Text) && Uri.TryCreate(MailAddressHelper.EndPointAddress, UriKind.Absolute, out configured))
            {
                serverTextBox.Text = configured.Host;
                portTextBox.Text = configured.Port.ToString();
            }
        }

        internal string ServerName
        {
            get { return serverTextBox.Text; }
            set { serverTextBox.Text = value; }
        }

        internal string Port
        {
            get { return portTextBox.Text; }
            set { portTextBox.Text = value; }
        }

        private void Connect(object sender, EventArgs e)
        {
            int port;
            if (string.IsNullOrEmpty(ServerName.Trim()) || !int.TryParse(Port, out port) || port <= 0 || port > IPEndPoint.MaxPort)
            {
                MessageBox.Show(this, "Enter the server name and a port between 1 and 65535.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ServerSettings.Instance.ServerName = ServerName.Trim();
            ServerSettings.Instance.Port = Port;
            if (!MailAddressHelper.TryConnect(ServerSettings.BuildAddress(ServerSettings.Instance.ServerName, ServerSettings.Instance.Port)))
            {
                MessageBox.Show(this, Resources.ServiceUnavailable_Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ServerSettings.Instance.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
