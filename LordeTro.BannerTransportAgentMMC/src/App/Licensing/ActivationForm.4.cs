/*
 * Event handlers for a license activation dialog: they switch pages through ShowPage, check the
 * entered name, open links, copy a key to the clipboard and decide whether closing counts as a
 * cancel. ActivateLicense passes the entered text through a check. It then runs FileChecker on
 * that text and, based on the LicenseInfo it returns, either shows an error and closes, stores the
 * result in license and moves to activationPanel, or reports the status in customerLabel.
 * ConfirmClose sets allowClose before calling Close, and HandleFormClosing reads it while the form
 * closes. Most enabled and visible flags come from ValueTable integers, where any nonzero value
 * means true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LordeTro.Shared.Infrastructure.Models;

namespace App.Licensing {
    internal sealed partial class ActivationForm : Form {
        private void ActivateLicense(object sender, EventArgs e) {
            // When SingletonHolder1392 accepts the entered text, the label gets text from
            // InstanceHolder092 and the method returns before any file check runs.
            if (SingletonHolder1392.Invoke(customerNameTextBox.Text)) {
                customerLabel.Text = InstanceHolder092.Invoke();
                hintLabel.Enabled = ValueTable.ReadInt32(8768) != 0;
                customerLabel.Enabled = ValueTable.ReadInt32(8772) != 0;
                return;
            }
            if (SingletonHolder1392.Invoke(customerNameTextBox.Text)) {
                return;
            }
            // These controls are updated and Marker06 is called before the check, so the page
            // changes state while the check runs.
            buttonContinue.Visible = ValueTable.ReadInt32(8776) != 0;
            customerLabel.Text = InstanceHolder009.Invoke();
            hintLabel.Enabled = ValueTable.ReadInt32(8780) != 0;
            customerLabel.Enabled = ValueTable.ReadInt32(8784) != 0;
            Marker06.Invoke();
            // The LicenseInfo from this check selects one of three outcomes: an error that closes
            // the dialog, acceptance, or a status report.
            LicenseInfo result = FileChecker.Instance.Check(customerNameTextBox.Text);
            // If the id read from the result equals the table value, an error box with text from
            // SelfHolder132 is shown and the dialog closes without storing anything.
            if (LicenseIdReader.Read(result) == ValueTable.ReadInt32(8788)) {
                MessageBox.Show(SelfHolder132.Invoke(result), EncodedStringTable.ReadString(16445), MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                Close();
                return;
            }
            // Only a result with NormalLicense status is kept in license, and only then does the
            // form move to activationPanel.
            if (SingletonHolder0103.Invoke(result) == LicenseInfo.Status.NormalLicense) {
                license = result;
                ShowPage(activationPanel);
                return;
            }
            // Every other status is reported in the label, using the name from StatusNameProvider
            // and a value from SingletonHolder1012.
            customerLabel.Text = string.Format(EncodedStringTable.ReadString(16492), InstanceHolder069.Invoke(),
                StatusNameProvider.GetName(SingletonHolder0103.Invoke(result)), SingletonHolder1012.Invoke(result));
            hintLabel.Enabled = ValueTable.ReadInt32(8800) != 0;
            customerLabel.Enabled = ValueTable.ReadInt32(8804) != 0;
            buttonContinue.Visible = ValueTable.ReadInt32(8808) != 0;
        }

        private void ShowRegisterPanel(object sender, EventArgs e) {
            ShowPage(contactPanel);
        }

        private void CloseDialog(object sender, EventArgs e) {
            Close();
        }

        private void ConfirmClose(object sender, EventArgs e) {
            // allowClose has to be set before Close, because HandleFormClosing reads it during
            // closing and would otherwise set the result to Cancel.
            allowClose = ValueTable.ReadInt32(8812) != 0;
            Close();
        }

        private void CheckConfiguration(object sender, EventArgs e) {
            // The message box appears only when TryOpen returns false for configPath.
            if (!LinkAvailability.TryOpen(configPath)) {
                MessageBox.Show(this, InstanceHolder0022.Invoke(), productName, MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void HandleFormClosing(object sender, CancelEventArgs e) {
            // Any close that is not preceded by allowClose being set, including CloseDialog,
            // leaves the dialog with a Cancel result.
            if (!allowClose) {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void ShowOfflinePanel(object sender, EventArgs e) {
            ShowPage(keyEntryPanel);
        }

        private void CopyKeyToClipboard(object sender, EventArgs e) {
            // The key is placed on the clipboard in the plain text format.
            DataObject dataObject = new DataObject(DataFormats.Text, keyTextBox.Text);
            Clipboard.SetDataObject(dataObject);
        }

        private void ShowSupportPanel(object sender, EventArgs e) {
            ShowPage(evaluationPanel);
        }

        private void OpenHelpLink(object sender, LinkLabelLinkClickedEventArgs e) {
            bool flag = LinkAvailability.TryOpen(Sentinel049.Invoke());
        }

        private void OpenRenewLink(object sender, LinkLabelLinkClickedEventArgs e) {
            bool flag = LinkAvailability.TryOpen(Sentinel049.Invoke());
        }

        private void OpenManualLink(object sender, LinkLabelLinkClickedEventArgs e) {
            bool flag = LinkAvailability.TryOpen(Marker38.Invoke());
        }

        private void OpenWebsiteLink(object sender, LinkLabelLinkClickedEventArgs e) {
            bool flag = LinkAvailability.TryOpen(InstanceHolder109.Invoke());
        }

        private void UpdateControlStates(object sender, EventArgs e) {
            detailLabel.Text = string.Format(InstanceHolder0952.Invoke(), productName);
            buttonBack.Enabled = ValueTable.ReadInt32(8832) != 0;
            buttonCopy.Enabled = ValueTable.ReadInt32(8836) != 0;
            customerNameTextBox.Enabled = ValueTable.ReadInt32(8840) != 0;
            buttonContinue.Enabled = ValueTable.ReadInt32(8844) != 0;
            // Unlike the table-driven flags around it, the Activate button's enabled state comes
            // from the activateEnabled field.
            buttonActivate.Enabled = activateEnabled;
            browseButton.Visible = ValueTable.ReadInt32(8848) != 0;
            buttonBack.Visible = ValueTable.ReadInt32(8852) != 0;
            buttonCopy.Visible = ValueTable.ReadInt32(8856) != 0;
            buttonContinue.Visible = ValueTable.ReadInt32(8860) != 0;
            buttonActivate.Visible = ValueTable.ReadInt32(8864) != 0;
            customerNameTextBox.Visible = ValueTable.ReadInt32(8868) != 0;
        }

        private void ShowHelp(object sender, HelpEventArgs hlpevent) {
            // The help file and topic names both come from EncodedStringTable, and whether the
            // event counts as handled comes from a table value.
            Help.ShowHelp(this, EncodedStringTable.ReadString(7900), HelpNavigator.Topic, EncodedStringTable.ReadString(16519));
            hlpevent.Handled = ValueTable.ReadInt32(8876) != 0;
        }
    }
}
