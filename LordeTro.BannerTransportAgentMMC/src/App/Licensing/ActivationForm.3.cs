/*
 * Runs the licence activation dialog, which moves between four panels: evaluation, contact,
 * activation and key entry. OnFormLoad fills the pages array and picks the first panel from
 * DialogPane. ShowPage is the only route between panels. It rebuilds the header with
 * BuildLicenseDetails, resets every panel in pages, then calls the refresher that matches the
 * target panel. The refreshers read the shared license and productName fields, and they read
 * activateEnabled to decide button states.
 */
using System;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common;
using System.Windows.Forms.VisualStyles;

namespace App.Licensing
{
    /// <summary>
    /// 授权激活对话框
    /// </summary>
    internal sealed partial class ActivationForm : Form
    {
        #region Properties

        /// <summary>
        /// 产品名称
        /// </summary>
        internal new string ProductName
        {
            // Hides Form.ProductName through the new modifier. Set it before the form loads,
            // because OnFormLoad and each refresher format their text from the productName field.
            get { return this.productName; }
            set { this.productName = value; }
        }

        /// <summary>
        /// OnFormLoad reads this once, as an int, to choose between the contact panel and the
        /// evaluation panel as the first page. Changing it after load has no effect.
        /// </summary>
        internal EvaluationDialogPane DialogPane
        {
            get{ return this.dialogPane; }
            set { this.dialogPane = value; }
        }

        /// <summary>
        /// The value stored here is applied to buttonActivate by ShowLicenseStatusPage. When
        /// SingletonHolder108 is false, that same method then overrides it with ValueTable entry
        /// 8660.
        /// </summary>
        internal bool SubmitEnabled
        {
            get { return this.activateEnabled; }
            set { this.activateEnabled = value; }
        }

        /// <summary>
        /// Reads and writes the configPath field, because no separate customer-name field exists in
        /// the shown code.
        /// </summary>
        internal string CustomerName
        {
            get { return this.configPath; }
            set { this.configPath = value; }
        }

        #endregion Properties

        #region private Method

        /// <summary>
        /// 评估按钮单击事件，切换到评估页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEvaluationClick(object sender, EventArgs e)
        {
            // Goes through ShowPage rather than toggling the panel directly, so the header details
            // are rebuilt and the page text is refreshed.
            ShowPage(evaluationPanel);
        }

        /// <summary>
        /// 切换到指定页面
        /// </summary>
        /// <param name="newPage">需要切换到的目标页面</param>
        private void ShowPage(System.Windows.Forms.Panel newPage)
        {
            // The header is rebuilt on every page switch, so licence counters shown there always
            // reflect the current license object.
            this.BuildLicenseDetails();
            // Requires OnFormLoad to have assigned pages first. The loop starts at ValueTable
            // entry 8620 and steps by entry 8632, applying the same flag and DockStyle to each
            // panel.
            System.Windows.Forms.Panel[] allPages = this.pages;
            for (int index = ValueTable.Get(8620); index < allPages.Length; index += ValueTable.Get(8632))
            {
                System.Windows.Forms.Panel page = allPages[index];
                SingletonHolder0173.Invoke(page, ValueTable.Get(8624) != 0);
                DockProxy.Invoke(page, (System.Windows.Forms.DockStyle)ValueTable.Get(8628));
            }
            // 然后，再刷新需要显示的页面
            if (newPage == this.contactPanel)
                this.ShowExpiredPage();
            else if (newPage == this.evaluationPanel)
                this.ShowLicenseStatusPage();
            else if (newPage == this.activationPanel)
                this.ShowActivationPage();
            else if (newPage == this.keyEntryPanel)
                this.ShowKeyEntryPage();

            // The target panel gets its own flag and DockStyle from entries 8636 and 8640 only
            // after its refresher has run. A panel outside the four known ones skips the refresh
            // but still gets these settings.
            SingletonHolder0173.Invoke(newPage, ValueTable.Get(8636) != 0);
            DockProxy.Invoke(newPage, (System.Windows.Forms.DockStyle)ValueTable.Get(8640));
            // Layout is requested once, after all panels and the header have been changed.
            LayoutProxy.Call(this);
        }

        /// <summary>
        /// 刷新输入激活码界面
        /// </summary>
        private void ShowKeyEntryPage()
        {
            // The box is refilled from FileChecker.Instance.ReadText() each time the page is
            // shown, so unsaved edits are replaced on every return to it.
            SingletonHolder072.Invoke(this.keyTextBox, FileChecker.Instance.ReadText());
        }

        /// <summary>
        /// 刷新授权过期界面
        /// </summary>
        private void ShowExpiredPage()
        {
            // These four labels are each built by InstanceHolder047 from a text source plus
            // productName.
            SingletonHolder072.Invoke(this.durationLabel, InstanceHolder047.Call(SelfHolder138.Call(), this.productName));
            SingletonHolder072.Invoke(this.dateLabel, InstanceHolder047.Call(SingletonHolder0983.Call(), this.productName));
            SingletonHolder072.Invoke(this.companyLabel, InstanceHolder047.Call(InstanceHolder0282.Call(), this.productName));
            SingletonHolder072.Invoke(this.machineLabel, InstanceHolder047.Call(InstanceHolder0222.Call(), this.productName));

            // The LicenseStateProxy result decides the contact text. Only the true branch touches
            // continueButton, so otherwise that button keeps its current state.
            if (LicenseStateProxy.Invoke(this.license))
            {
                SingletonHolder072.Invoke(this.contactLabel, SingletonHolder139.Call());
                SingletonHolder0153.Invoke(this.contactLabel, SelfHolder040.Call());
                SingletonHolder1273.Invoke(this.continueButton, ValueTable.Get(8644) != 0);
            }
            else
            {
                SingletonHolder072.Invoke(this.contactLabel, InstanceHolder047.Call(Sentinel063.Call(), this.productName));
            }
        }

        /// <summary>
        /// 刷新授权状态界面
        /// </summary>
        private void ShowLicenseStatusPage()
        {
            // ValueTable entries 8648 and 8652 supply the fixed flags for the customer and hint
            // labels.
            SingletonHolder0173.Invoke(this.customerLabel, ValueTable.Get(8648) != 0);
            SingletonHolder0173.Invoke(this.hintLabel, ValueTable.Get(8652) != 0);
            SingletonHolder0173.Invoke(this.buttonActivate, this.activateEnabled);

            // If the value equals entry 8656, the hint shows only the licence ID. Any other value
            // is formatted together with the licence ID, and SingletonHolder0133 is read again for
            // that.
            int dateInterval = SingletonHolder0133.Invoke(this.license);
            if (dateInterval == ValueTable.Get(8656))
            {
                SingletonHolder072.Invoke(this.hintLabel, InstanceHolder047.Call(EncodedStringTable.ReadString(15870), LicenseIdReader.Invoke(this.license)));
            }
            else
            {
                SingletonHolder072.Invoke(this.hintLabel, SingletonHolder0673.Call(EncodedStringTable.ReadString(16046), SingletonHolder0133.Invoke(this.license), LicenseIdReader.Invoke(this.license)));
            }

            // The true branch finishes by calling UpdateControlStates with a null sender and null
            // arguments, using it as a plain state refresh.
            if (SingletonHolder108.Invoke(this.license))
            {
                SingletonHolder072.Invoke(this.detailLabel, InstanceHolder047.Call(InstanceHolder0952.Call(), this.productName));
                SingletonHolder0173.Invoke(this.buttonActivate, this.activateEnabled);
                this.UpdateControlStates(null, null);
            }
            else
            {
                // This branch replaces the buttonActivate state set at the top with the fixed
                // entry 8660 flag.
                SingletonHolder072.Invoke(this.detailLabel, SingletonHolder0673.Call(EncodedStringTable.ReadString(16196), this.productName, FeatureNameExtensions.GetFeatureName(SingletonHolder1303.Invoke(this.license))));
                SingletonHolder0173.Invoke(this.buttonActivate, ValueTable.Get(8660) != 0);
            }

            // browseButton gets true only when the SingletonHolder108 result, mapped to 1 or 0,
            // equals entry 8664. copyButton2 simply follows that result.
            SingletonHolder0173.Invoke(this.browseButton, (SingletonHolder108.Invoke(this.license) ? 1 : 0) == ValueTable.Get(8664));
            SingletonHolder0173.Invoke(this.copyButton2, SingletonHolder108.Invoke(this.license));
        }

        /// <summary>
        /// 刷新激活界面
        /// </summary>
        private void ShowActivationPage()
        {
            // The text combines productName with the feature name that FeatureNameExtensions
            // resolves from the licence.
            SingletonHolder072.Invoke(this.infoLabel2, SingletonHolder0673.Call(EncodedStringTable.ReadString(16311), this.productName, FeatureNameExtensions.GetFeatureName(SingletonHolder1303.Invoke(this.license))));
            // ShowPage has already run BuildLicenseDetails, which set headerPanel to entry 8680 in
            // this same case. This line applies entry 8668 afterwards.
            if (!SingletonHolder108.Invoke(this.license))
            {
                SingletonHolder0173.Invoke(this.headerPanel, ValueTable.Get(8668) != 0);
            }
            // The SelfHolder132 value is checked by SingletonHolder1392. When the check fails,
            // that value is placed into the error text, and the panel state comes from entry 8672
            // rather than 8676.
            if (!SingletonHolder1392.Call(SelfHolder132.Invoke(this.license)))
            {
                SingletonHolder072.Invoke(this.errorLabel2, Sentinel071.Call(SingletonHolder1082.Call(), SelfHolder132.Invoke(this.license)));
                SingletonHolder0173.Invoke(this.errorLabel2, ValueTable.Get(8672) != 0);
            }
            else
            {
                SingletonHolder072.Invoke(this.errorLabel2, InstanceHolder064.Call());
                SingletonHolder0173.Invoke(this.errorLabel2, ValueTable.Get(8676) != 0);
            }
        }

        /// <summary>
        /// 根据授权信息，生成标题区的授权明细
        /// </summary>
        private void BuildLicenseDetails()
        {
            // Returns early after setting the header flag, so the header's controls are neither
            // rebuilt nor given progress panels.
            if (!SingletonHolder108.Invoke(this.license))
            {
                SingletonHolder0173.Invoke(this.headerPanel, ValueTable.Get(8680) != 0);
                return;
            }

            SingletonHolder0173.Invoke(this.headerPanel, ValueTable.Get(8684) != 0);

            // The header collection is handled by SingletonHolder0163 before the logo, subtitle
            // and header label are passed back in, in that fixed order.
            SingletonHolder0163.Invoke(SingletonHolder1052.Invoke(this.headerPanel));

            SelfHolder035.Invoke(SingletonHolder1052.Invoke(this.headerPanel), this.logoPictureBox);
            SelfHolder035.Invoke(SingletonHolder1052.Invoke(this.headerPanel), this.subtitleLabel);
            SelfHolder035.Invoke(SingletonHolder1052.Invoke(this.headerPanel), this.headerLabel);

            // Each of the three blocks is independent, so the header ends up with zero to three
            // progress panels. For example, if SingletonHolder1203 gives 100 and
            // SingletonHolder1342 gives 30, then num1 is 70 and the panel is ProgressPanel(label,
            // 70, 100).
            if (SingletonHolder0332.Invoke(this.license))
            {
                int num1 = SingletonHolder1203.Invoke(this.license) - SingletonHolder1342.Invoke(this.license);
                // A difference below entry 8688, or a SingletonHolder0103 value equal to 8692,
                // replaces num1 with entry 8696.
                if (num1 < ValueTable.Get(8688) || (int)SingletonHolder0103.Invoke(this.license) == ValueTable.Get(8692))
                {
                    num1 = ValueTable.Get(8696);
                }

                string label1 = SingletonHolder0142.Call(EncodedStringTable.ReadString(16418), num1, SingletonHolder1203.Invoke(this.license), SelfHolder018.Call());
                ProgressPanel progressPanel = new ProgressPanel(label1, num1, (int)SingletonHolder1203.Invoke(this.license));
                SelfHolder035.Invoke(SingletonHolder1052.Invoke(this.headerPanel), progressPanel);
                DockProxy.Invoke(progressPanel, (System.Windows.Forms.DockStyle)ValueTable.Get(8700));
            }

            // This block follows the same pattern with the SelfHolder001 total, the
            // SingletonHolder1072 amount and its own ValueTable entries.
            if (InstanceHolder0452.Invoke(this.license))
            {
                int num2 = SelfHolder001.Invoke(this.license) - SingletonHolder1072.Invoke(this.license);
                if (num2 < ValueTable.Get(8704) || (int)SingletonHolder0103.Invoke(this.license) == ValueTable.Get(8708))
                {
                    num2 = ValueTable.Get(8712);
                }

                string label2 = SingletonHolder0142.Call(EncodedStringTable.ReadString(16418), num2, SelfHolder001.Invoke(this.license), InstanceHolder016.Call());
                ProgressPanel progressPanel = new ProgressPanel(label2, num2, (int)SelfHolder001.Invoke(this.license));
                SelfHolder035.Invoke(SingletonHolder1052.Invoke(this.headerPanel), progressPanel);
                DockProxy.Invoke(progressPanel, (System.Windows.Forms.DockStyle)ValueTable.Get(8716));
            }

            // This block follows the same pattern again with the Sentinel134 total and the
            // Sentinel121 amount. Every label uses the format string read at 16418.
            if (SingletonHolder1112.Invoke(this.license))
            {
                int num3 = Sentinel134.Invoke(this.license) - Sentinel121.Invoke(this.license);
                if (num3 < ValueTable.Get(8720) || (int)SingletonHolder0103.Invoke(this.license) == ValueTable.Get(8724))
                {
                    num3 = ValueTable.Get(8728);
                }

                string label3 = SingletonHolder0142.Call(EncodedStringTable.ReadString(16418), num3, Sentinel134.Invoke(this.license), SingletonHolder053.Call());
                ProgressPanel progressPanel = new ProgressPanel(label3, num3, (int)Sentinel134.Invoke(this.license));
                SelfHolder035.Invoke(SingletonHolder1052.Invoke(this.headerPanel), progressPanel);
                DockProxy.Invoke(progressPanel, (System.Windows.Forms.DockStyle)ValueTable.Get(8732));
            }
        }

        /// <summary>
        /// 窗体加载事件，初始化页面集合并显示首个页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            SingletonHolder0443.Call(this);
            InstanceHolder036.Invoke(this, Sentinel133.Call(this));

            // The array size and slot indices come from ValueTable entries. ShowPage's loop walks
            // this same array.
            System.Windows.Forms.Panel[] allPages = new System.Windows.Forms.Panel[ValueTable.Get(8736)];
            allPages[ValueTable.Get(8740)] = evaluationPanel;
            allPages[ValueTable.Get(8744)] = contactPanel;
            allPages[ValueTable.Get(8748)] = activationPanel;
            allPages[ValueTable.Get(8752)] = keyEntryPanel;
            // This must be assigned before the first ShowPage call below, which iterates pages.
            this.pages = allPages;

            // The same helper that sets label texts elsewhere receives the form itself together
            // with productName.
            SingletonHolder072.Invoke(this, this.productName);

            // A DialogPane value equal to entry 8756 opens the contact (expired) page. Any other
            // value opens the evaluation page.
            if ((int)this.dialogPane == ValueTable.Get(8756))
            {
                ShowPage(contactPanel);
            }
            else
            {
                ShowPage(evaluationPanel);
            }
        }

        /// <summary>
        /// 选择文件按钮单击事件执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBrowseLicenseClick(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = OpenFileDialogProxy.Call();
            SingletonHolder074.Invoke(openFileDialog, Sentinel095.Call());
            // Returns unless the dialog result equals entry 8760, so a cancelled dialog leaves the
            // text box unchanged.
            if ((int)SelfHolder055.Invoke(openFileDialog, this) != ValueTable.Get(8760)) return;

            // The reader is opened from the dialog's file name. The using block disposes it even
            // if the read throws.
            using (System.IO.StreamReader reader = SingletonHolder1133.Call(InstanceHolder0682.Invoke(openFileDialog)))
            {
                SingletonHolder072.Invoke(this.customerNameTextBox, SingletonHolder033.Invoke(reader));
            }
        }

        /// <summary>
        /// 粘贴按钮单击事件，从剪贴板读取文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPasteKeyClick(object sender, EventArgs e)
        {
            // A null clipboard object is skipped. Non-text data becomes null through the as cast,
            // and that null is still passed to customerNameTextBox, the same box the browse
            // handler fills.
            System.Windows.Forms.IDataObject data = ClipboardProxy.Call();
            if (data != null)
                SingletonHolder072.Invoke(this.customerNameTextBox, Sentinel072.Invoke(data, DataFormats.Text, ValueTable.Get(8764) != 0) as string);
        }

        #endregion // private Method
    }
}
