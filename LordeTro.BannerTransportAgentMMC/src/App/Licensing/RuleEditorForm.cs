/*
 * A modal dialog edits one banner for a given position. The banner is either an image banner (a
 * file chosen through an open-file dialog plus an optional link) or a text banner (a title, two
 * more lines and an optional link), and both kinds carry a HidePoweredBy flag. ShowRuleEditor is
 * the entry point: it builds the form, fills it from an existing banner when updating, shows it,
 * and turns the final control state into a new banner object or null. While the dialog is open,
 * the radio buttons switch which group box is visible and the browse button records a newly chosen
 * file. The OK button runs CheckValid, which marks bad fields with error icons and tooltips, and
 * the user may then save anyway.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC;

namespace App.Licensing
{
    /// <summary>
    /// 广告编辑对话框
    /// </summary>
    internal sealed class RuleEditorForm : Form
    {
        #region 类级变量

        /// <summary>
        /// Stored by ShowRuleEditor before the dialog is shown, because CheckValid passes it to the
        /// file check for a newly chosen image.
        /// </summary>
        private AbsolutePosition _bannerPosition;
        /// <summary>
        /// Set only by btnBrowse_Click after a file is picked. It decides whether CheckValid runs
        /// the file check and whether the result takes its file name from the chosen path or from
        /// _existingImageFileName.
        /// </summary>
        private bool _newImageSelected;
        private IContainer components;
        private Label lblImagePath;
        private RadioButton rdoImage;
        private Button btnBrowse;
        private TextBox txtText;
        private RadioButton rdoText;
        private Label lblText;
        private Label lblLine2;
        private Label lblTextLink;
        private Label lblLine1;
        private PictureBox picTextLinkError;
        private PictureBox picLine2Error;
        private PictureBox picLine1Error;
        private PictureBox picTextError;
        private TextBox txtTextLink;
        private TextBox txtLine2;
        private TextBox txtLine1;
        private PictureBox picImagePathError;
        private Button btnOK;
        private Button btnCancel;
        private Label lblImageLink;
        private TextBox txtImageLink;
        private OpenFileDialog dlgOpenBanner;
        private PictureBox picImageLinkError;
        private Label lblImageFile;
        private GroupBox grpBannerType;
        private GroupBox grpImage;
        private FlowLayoutPanel flpMain;
        private GroupBox grpText;
        private GroupBox grpOptions;
        private CheckBox chkHidePoweredBy;

        /// <summary>
        /// 创建帮助提示对象
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// File name of the banner being edited. It is reused in the result when no new file was
        /// picked, so an unchanged image keeps its stored name while its path still comes from
        /// lblImagePath.Tag.
        /// </summary>
        private string _existingImageFileName = "";

        #endregion 类级变量

        /// <summary>
        /// Private so that instances are created only through ShowRuleEditor.
        /// </summary>
        private RuleEditorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new banner built from the controls when the dialog closes with OK, and null on
        /// Cancel or after a caught exception. The form is disposed in the finally block either
        /// way. ruleBanner is read only when isUpdateState is true and it is non-null, and its
        /// BannerType chooses which subclass it is cast to.
        /// </summary>
        internal static TransportRuleBanner ShowRuleEditor(IWin32Window owner, AbsolutePosition bannerPosition, bool isUpdateState, TransportRuleBanner ruleBanner)
        {
            RuleEditorForm ruleEditorForm = null;
            try
            {
                ruleEditorForm = new RuleEditorForm();

                ruleEditorForm.Text = string.Format(Res.Fmt_BannerEditTitle, bannerPosition);

                if (isUpdateState)
                {
                    #region 初始化

                    // With a null banner the designer defaults stay: the image radio is checked
                    // and all fields are empty.
                    if (ruleBanner != null)
                    {
                        if (ruleBanner.BannerType == BannerType.Image)
                        {
                            #region BannerType.Image

                            TransportRuleImageBanner ruleImageBanner = (TransportRuleImageBanner)ruleBanner;
                            // Checking the radio raises CheckedChanged, which shows the matching
                            // group box.
                            ruleEditorForm.rdoImage.Checked = true;
                            ruleEditorForm.lblImagePath.Text = ruleImageBanner.FileLocation;
                            // Tag holds the full path used for the result and as the browse
                            // dialog's starting point, while Text is only what is displayed. The
                            // two start out equal here.
                            ruleEditorForm.lblImagePath.Tag = ruleImageBanner.FileLocation;
                            ruleEditorForm.txtImageLink.Text = ruleImageBanner.Link;
                            ruleEditorForm._existingImageFileName = ruleImageBanner.FileName;

                            #endregion
                        }
                        else if (ruleBanner.BannerType == BannerType.Text)
                        {
                            #region BannerType.Text

                            TransportRuleTextBanner ruleTextBanner = (TransportRuleTextBanner)ruleBanner;

                            // Checking rdoText unchecks rdoImage in the same group box, so the
                            // shared handler shows grpText and hides grpImage.
                            ruleEditorForm.rdoText.Checked = true;
                            ruleEditorForm.txtText.Text = ruleTextBanner.Title;
                            ruleEditorForm.txtLine1.Text = ruleTextBanner.Line1;
                            ruleEditorForm.txtLine2.Text = ruleTextBanner.Line2;
                            ruleEditorForm.txtTextLink.Text = ruleTextBanner.Link;

                            #endregion
                        }

                        // Applies to both banner types.
                        ruleEditorForm.chkHidePoweredBy.Checked = ruleBanner.HidePoweredBy;
                    }

                    #endregion
                }

                ruleEditorForm._bannerPosition = bannerPosition;
                // OK also results when the user chooses to save despite failed checks, so the
                // banner may be built from values that did not pass CheckValid.
                if (DialogResult.OK == ruleEditorForm.ShowDialog(owner))
                {
                    if (ruleEditorForm.rdoImage.Checked)
                    {
                        // A null Tag converts to an empty string, so the result then carries an
                        // empty path.
                        string localPath = Convert.ToString(ruleEditorForm.lblImagePath.Tag);
                        if (ruleEditorForm._newImageSelected)
                        {
                            // Example: "C:\banners\top.png" gives "top" plus ".png", which is
                            // "top.png".
                            string fileName = string.Concat(Path.GetFileNameWithoutExtension(localPath), Path.GetExtension(localPath));
                            return new TransportRuleImageBanner(bannerPosition, fileName, localPath, ruleEditorForm.txtImageLink.Text, ruleEditorForm.chkHidePoweredBy.Checked);
                        }

                        return new TransportRuleImageBanner(bannerPosition, ruleEditorForm._existingImageFileName, localPath, ruleEditorForm.txtImageLink.Text, ruleEditorForm.chkHidePoweredBy.Checked);
                    }

                    // If neither radio is checked, control falls through and null is returned.
                    if (ruleEditorForm.rdoText.Checked)
                    {
                        return new TransportRuleTextBanner(bannerPosition, ruleEditorForm.txtText.Text, ruleEditorForm.txtLine1.Text, ruleEditorForm.txtLine2.Text, ruleEditorForm.txtTextLink.Text, ruleEditorForm.chkHidePoweredBy.Checked);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the form ends here. Afterwards finally
                // disposes the form and the method returns null.
                PublicMethods.ShowErrorMessageBox(Res.Err_Unexpected, ex, EncodedStringTable.ReadString(1));
            }
            finally
            {
                if (ruleEditorForm != null)
                {
                    ruleEditorForm.Dispose();
                }
            }

            return null;
        }

        /// <summary>
        /// Shared by both radios. A switch fires it twice (once for the radio being unchecked, once
        /// for the one being checked), so every call hides both groups and then shows the one
        /// matching the current state.
        /// </summary>
        private void rdoBannerType_CheckedChanged(object sender, EventArgs e)
        {
            grpImage.Visible = false;
            grpText.Visible = false;
            if (rdoImage.Checked)
            {
                grpImage.Visible = true;
            }
            if (rdoText.Checked)
            {
                grpText.Visible = true;
            }
        }

        /// <summary>
        /// btnOK is given DialogResult.OK in the designer, and this handler overrides that value.
        /// Valid input closes the dialog with OK. Otherwise the message lists each visible error
        /// icon's tooltip on its own line behind a fixed prefix. Yes saves anyway, and No sets None
        /// so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckValid())
            {
                DialogResult = DialogResult.OK;
                return;
            }

            string errMsg = string.Empty;
            if (picImagePathError.Visible)
            {
                errMsg = string.Concat(errMsg, Environment.NewLine, EncodedStringTable.ReadString(28), _toolTip.GetToolTip(picImagePathError));
            }
            if (picImageLinkError.Visible)
            {
                errMsg = string.Concat(errMsg, Environment.NewLine, EncodedStringTable.ReadString(28), _toolTip.GetToolTip(picImageLinkError));
            }
            if (picTextError.Visible)
            {
                errMsg = string.Concat(errMsg, Environment.NewLine, EncodedStringTable.ReadString(28), _toolTip.GetToolTip(picTextError));
            }
            if (picLine1Error.Visible)
            {
                errMsg = string.Concat(errMsg, Environment.NewLine, EncodedStringTable.ReadString(28), _toolTip.GetToolTip(picLine1Error));
            }
            if (picLine2Error.Visible)
            {
                errMsg = string.Concat(errMsg, Environment.NewLine, EncodedStringTable.ReadString(28), _toolTip.GetToolTip(picLine2Error));
            }
            if (picTextLinkError.Visible)
            {
                errMsg = string.Concat(errMsg, Environment.NewLine, EncodedStringTable.ReadString(28), _toolTip.GetToolTip(picTextLinkError));
            }

            // Yes is the default button, so pressing Enter here saves despite the errors.
            DialogResult result = MessageBox.Show(this, string.Concat(Res.Q_SaveWhenInvalid, errMsg), Res.Title_Information, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            DialogResult = result == DialogResult.Yes ? DialogResult.OK : DialogResult.None;
        }

        /// <summary>
        /// Validates only the fields of the checked banner type and hides the icons of the other
        /// type. Each failing field gets a visible icon and a tooltip, and btnOK_Click reads both
        /// to build its message.
        /// </summary>
        private bool CheckValid()
        {
            try
            {
                bool isValid = true;

                // Clears the tooltips from earlier passes, so only messages set in this pass
                // remain.
                _toolTip.RemoveAll();
                if (rdoImage.Checked)
                {
                    #region 检查图片路径

                    // An empty displayed path is an error whether or not a file was browsed.
                    if (string.IsNullOrEmpty(lblImagePath.Text))
                    {
                        picImagePathError.Visible = true;
                        isValid = false;
                        _toolTip.SetToolTip(picImagePathError, Res.Err_BannerImageEmpty);
                    }
                    else if (_newImageSelected)
                    {
                        string localPath = Convert.ToString(lblImagePath.Tag);
                        string fileName = string.Concat(Path.GetFileNameWithoutExtension(localPath), Path.GetExtension(localPath));
                        // An empty or null message means the file is accepted. Any other text is
                        // shown as the icon's tooltip.
                        string checkMessage = FileChecker.Instance.CheckBannerFile(localPath, fileName, _bannerPosition);
                        if (!string.IsNullOrEmpty(checkMessage))
                        {
                            picImagePathError.Visible = true;
                            isValid = false;
                            _toolTip.SetToolTip(picImagePathError, checkMessage);
                        }
                        else
                        {
                            picImagePathError.Visible = false;
                        }
                    }

                    #endregion

                    #region 检查链接

                    // Reset before checking, so a corrected link clears the icon.
                    picImageLinkError.Visible = false;
                    if (!string.IsNullOrEmpty(txtImageLink.Text))
                    {
                        // An empty link is allowed. A non-empty link is replaced by its normalized
                        // form, so the banner built afterwards uses that form.
                        string link = NormalizeLinkUrl(txtImageLink.Text);
                        if (string.IsNullOrEmpty(link))
                        {
                            picImageLinkError.Visible = true;
                            isValid = false;
                            _toolTip.SetToolTip(picImageLinkError, Res.Err_LinkInvalid);
                        }
                        else
                        {
                            txtImageLink.Text = link;
                        }
                    }

                    #endregion
                }
                else
                {
                    picImagePathError.Visible = false;
                    picImageLinkError.Visible = false;
                }

                if (rdoText.Checked)
                {
                    #region 检查文字和链接

                    if (string.IsNullOrEmpty(txtText.Text))
                    {
                        picTextError.Visible = true;
                        isValid = false;
                        _toolTip.SetToolTip(picTextError, Res.Err_BannerEmptyWhenSetBannerTypeText);
                    }
                    else
                    {
                        picTextError.Visible = false;
                    }

                    // Both branches hide the icon first, and it is shown again only when
                    // normalization fails.
                    if (string.IsNullOrEmpty(txtTextLink.Text))
                    {
                        picTextLinkError.Visible = false;
                    }
                    else
                    {
                        picTextLinkError.Visible = false;
                        string link = NormalizeLinkUrl(txtTextLink.Text);
                        if (string.IsNullOrEmpty(link))
                        {
                            picTextLinkError.Visible = true;
                            isValid = false;
                            _toolTip.SetToolTip(picTextLinkError, Res.Err_LinkInvalid);
                        }
                        else
                        {
                            txtTextLink.Text = link;
                        }
                    }

                    #endregion
                }
                else
                {
                    // When the text type is not selected, its icons are hidden so btnOK_Click does
                    // not report them.
                    picTextError.Visible = false;
                    picLine1Error.Visible = false;
                    picLine2Error.Visible = false;
                    picTextLinkError.Visible = false;
                }

                return isValid;
            }
            catch (Exception ex)
            {
                PublicMethods.ShowErrorMessageBox(Res.Err_Unexpected, ex, EncodedStringTable.ReadString(33));
                return true;
            }
        }

        /// <summary>
        /// 规范化链接地址，无效时返回null
        /// </summary>
        private string NormalizeLinkUrl(string url)
        {
            try
            {
                string fullUrl = url;
                if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    fullUrl = string.Concat(EncodedStringTable.ReadString(84), fullUrl);
                }

                return new Uri(fullUrl).AbsoluteUri;
            }
            catch (UriFormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Only an OK in the file dialog updates both Text and Tag and sets _newImageSelected.
        /// Cancelling leaves the current choice unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a current path, the dialog starts in a folder built by appending a fixed
                // string to the executing assembly's directory. Otherwise it starts in the current
                // file's folder with that file preselected.
                if (lblImagePath.Tag == null)
                {
                    dlgOpenBanner.InitialDirectory = string.Concat(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), EncodedStringTable.ReadString(99));
                    dlgOpenBanner.FileName = "";
                }
                else
                {
                    dlgOpenBanner.InitialDirectory = Path.GetDirectoryName(Convert.ToString(lblImagePath.Tag));
                    dlgOpenBanner.FileName = Path.GetFileName(Convert.ToString(lblImagePath.Tag));
                }

                if (DialogResult.OK == dlgOpenBanner.ShowDialog())
                {
                    lblImagePath.Text = dlgOpenBanner.FileName;
                    lblImagePath.Tag = dlgOpenBanner.FileName;
                    _newImageSelected = true;
                }

                // btnBrowse carries DialogResult.OK from the designer, so resetting to None keeps
                // the editor open after browsing.
                DialogResult = DialogResult.None;
            }
            catch (Exception ex)
            {
                PublicMethods.ShowErrorMessageBox(Res.Err_Unexpected, ex, EncodedStringTable.ReadString(134));
            }
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control. Positions, sizes, tab indexes, names and captions come from
        /// ValueTable and EncodedStringTable lookups. By default the image radio is checked, the
        /// text group is hidden and every error icon is hidden. btnOK is the AcceptButton and
        /// btnCancel the CancelButton, so Escape yields Cancel and a null result. The four group
        /// boxes sit in a top-down flow panel, so hiding one moves the groups below it up.
        /// </summary>
        private void InitializeComponent()
        {
            lblImageFile = new Label();
            picImageLinkError = new PictureBox();
            lblImageLink = new Label();
            txtImageLink = new TextBox();
            lblText = new Label();
            lblLine2 = new Label();
            lblTextLink = new Label();
            lblLine1 = new Label();
            picTextLinkError = new PictureBox();
            picLine2Error = new PictureBox();
            picLine1Error = new PictureBox();
            picTextError = new PictureBox();
            txtTextLink = new TextBox();
            txtLine2 = new TextBox();
            txtLine1 = new TextBox();
            txtText = new TextBox();
            rdoText = new RadioButton();
            picImagePathError = new PictureBox();
            btnBrowse = new Button();
            lblImagePath = new Label();
            rdoImage = new RadioButton();
            btnOK = new Button();
            btnCancel = new Button();
            dlgOpenBanner = new OpenFileDialog();
            grpBannerType = new GroupBox();
            grpImage = new GroupBox();
            flpMain = new FlowLayoutPanel();
            grpText = new GroupBox();
            grpOptions = new GroupBox();
            chkHidePoweredBy = new CheckBox();
            ((ISupportInitialize)picImageLinkError).BeginInit();
            ((ISupportInitialize)picTextLinkError).BeginInit();
            ((ISupportInitialize)picLine2Error).BeginInit();
            ((ISupportInitialize)picLine1Error).BeginInit();
            ((ISupportInitialize)picTextError).BeginInit();
            ((ISupportInitialize)picImagePathError).BeginInit();
            grpBannerType.SuspendLayout();
            grpImage.SuspendLayout();
            flpMain.SuspendLayout();
            grpText.SuspendLayout();
            grpOptions.SuspendLayout();
            SuspendLayout();
            //
            // lblImageFile
            //
            lblImageFile.AutoSize = true;
            lblImageFile.Location = new Point(ValueTable.GetInt32(288), ValueTable.GetInt32(292));
            lblImageFile.Name = EncodedStringTable.ReadString(199);
            lblImageFile.Size = new Size(ValueTable.GetInt32(296), ValueTable.GetInt32(300));
            lblImageFile.TabIndex = ValueTable.GetInt32(304);
            lblImageFile.Text = EncodedStringTable.ReadString(232);
            //
            // picImageLinkError
            //
            picImageLinkError.Image = Res.ErrorIcon;
            picImageLinkError.Location = new Point(ValueTable.GetInt32(308), ValueTable.GetInt32(312));
            picImageLinkError.Name = EncodedStringTable.ReadString(247);
            picImageLinkError.Size = new Size(ValueTable.GetInt32(316), ValueTable.GetInt32(320));
            picImageLinkError.SizeMode = PictureBoxSizeMode.AutoSize;
            picImageLinkError.TabIndex = ValueTable.GetInt32(328);
            picImageLinkError.TabStop = false;
            picImageLinkError.Tag = EncodedStringTable.ReadString(286);
            picImageLinkError.Visible = false;
            //
            // lblImageLink
            //
            lblImageLink.AutoSize = true;
            lblImageLink.Location = new Point(ValueTable.GetInt32(344), ValueTable.GetInt32(348));
            lblImageLink.Name = EncodedStringTable.ReadString(303);
            lblImageLink.Size = new Size(ValueTable.GetInt32(352), ValueTable.GetInt32(356));
            lblImageLink.TabIndex = ValueTable.GetInt32(360);
            lblImageLink.Text = EncodedStringTable.ReadString(332);
            //
            // txtImageLink
            //
            txtImageLink.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtImageLink.AutoCompleteSource = AutoCompleteSource.AllUrl;
            txtImageLink.Location = new Point(ValueTable.GetInt32(372), ValueTable.GetInt32(376));
            txtImageLink.Name = EncodedStringTable.ReadString(343);
            txtImageLink.Size = new Size(ValueTable.GetInt32(380), ValueTable.GetInt32(384));
            txtImageLink.TabIndex = ValueTable.GetInt32(388);
            //
            // lblText
            //
            lblText.AutoSize = true;
            lblText.Location = new Point(ValueTable.GetInt32(396), ValueTable.GetInt32(400));
            lblText.Name = EncodedStringTable.ReadString(376);
            lblText.Size = new Size(ValueTable.GetInt32(404), ValueTable.GetInt32(408));
            lblText.TabIndex = ValueTable.GetInt32(412);
            lblText.Text = EncodedStringTable.ReadString(397);
            //
            // lblLine2
            //
            lblLine2.AutoSize = true;
            lblLine2.Location = new Point(ValueTable.GetInt32(420), ValueTable.GetInt32(424));
            lblLine2.Name = EncodedStringTable.ReadString(412);
            lblLine2.Size = new Size(ValueTable.GetInt32(428), ValueTable.GetInt32(432));
            lblLine2.TabIndex = ValueTable.GetInt32(436);
            lblLine2.Text = EncodedStringTable.ReadString(433);
            //
            // lblTextLink
            //
            lblTextLink.AutoSize = true;
            lblTextLink.Location = new Point(ValueTable.GetInt32(444), ValueTable.GetInt32(448));
            lblTextLink.Name = EncodedStringTable.ReadString(448);
            lblTextLink.Size = new Size(ValueTable.GetInt32(452), ValueTable.GetInt32(456));
            lblTextLink.TabIndex = ValueTable.GetInt32(460);
            lblTextLink.Text = EncodedStringTable.ReadString(332);
            //
            // lblLine1
            //
            lblLine1.AutoSize = true;
            lblLine1.Location = new Point(ValueTable.GetInt32(468), ValueTable.GetInt32(472));
            lblLine1.Name = EncodedStringTable.ReadString(475);
            lblLine1.Size = new Size(ValueTable.GetInt32(476), ValueTable.GetInt32(480));
            lblLine1.TabIndex = ValueTable.GetInt32(484);
            lblLine1.Text = EncodedStringTable.ReadString(496);
            //
            // picTextLinkError
            //
            picTextLinkError.Image = Res.ErrorIcon;
            picTextLinkError.Location = new Point(ValueTable.GetInt32(488), ValueTable.GetInt32(492));
            picTextLinkError.Name = EncodedStringTable.ReadString(509);
            picTextLinkError.Size = new Size(ValueTable.GetInt32(496), ValueTable.GetInt32(500));
            picTextLinkError.SizeMode = PictureBoxSizeMode.AutoSize;
            picTextLinkError.TabIndex = ValueTable.GetInt32(508);
            picTextLinkError.TabStop = false;
            picTextLinkError.Tag = EncodedStringTable.ReadString(286);
            picTextLinkError.Visible = false;
            //
            // picLine2Error
            //
            picLine2Error.Image = Res.ErrorIcon;
            picLine2Error.Location = new Point(ValueTable.GetInt32(520), ValueTable.GetInt32(524));
            picLine2Error.Name = EncodedStringTable.ReadString(546);
            picLine2Error.Size = new Size(ValueTable.GetInt32(528), ValueTable.GetInt32(532));
            picLine2Error.SizeMode = PictureBoxSizeMode.AutoSize;
            picLine2Error.TabIndex = ValueTable.GetInt32(540);
            picLine2Error.TabStop = false;
            picLine2Error.Tag = EncodedStringTable.ReadString(286);
            picLine2Error.Visible = false;
            //
            // picLine1Error
            //
            picLine1Error.Image = Res.ErrorIcon;
            picLine1Error.Location = new Point(ValueTable.GetInt32(552), ValueTable.GetInt32(556));
            picLine1Error.Name = EncodedStringTable.ReadString(577);
            picLine1Error.Size = new Size(ValueTable.GetInt32(560), ValueTable.GetInt32(564));
            picLine1Error.SizeMode = PictureBoxSizeMode.AutoSize;
            picLine1Error.TabIndex = ValueTable.GetInt32(572);
            picLine1Error.TabStop = false;
            picLine1Error.Tag = EncodedStringTable.ReadString(286);
            picLine1Error.Visible = false;
            //
            // picTextError
            //
            picTextError.Image = Res.ErrorIcon;
            picTextError.Location = new Point(ValueTable.GetInt32(584), ValueTable.GetInt32(588));
            picTextError.Name = EncodedStringTable.ReadString(608);
            picTextError.Size = new Size(ValueTable.GetInt32(592), ValueTable.GetInt32(596));
            picTextError.SizeMode = PictureBoxSizeMode.AutoSize;
            picTextError.TabIndex = ValueTable.GetInt32(604);
            picTextError.TabStop = false;
            picTextError.Tag = Res.Tip_TextRequired;
            picTextError.Visible = false;
            //
            // txtTextLink
            //
            txtTextLink.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtTextLink.AutoCompleteSource = AutoCompleteSource.AllUrl;
            txtTextLink.Location = new Point(ValueTable.GetInt32(624), ValueTable.GetInt32(628));
            txtTextLink.MaxLength = ValueTable.GetInt32(632);
            txtTextLink.Name = EncodedStringTable.ReadString(639);
            txtTextLink.Size = new Size(ValueTable.GetInt32(636), ValueTable.GetInt32(640));
            txtTextLink.TabIndex = ValueTable.GetInt32(644);
            //
            // txtLine2
            //
            txtLine2.Location = new Point(ValueTable.GetInt32(648), ValueTable.GetInt32(652));
            txtLine2.MaxLength = ValueTable.GetInt32(656);
            txtLine2.Name = EncodedStringTable.ReadString(670);
            txtLine2.Size = new Size(ValueTable.GetInt32(660), ValueTable.GetInt32(664));
            txtLine2.TabIndex = ValueTable.GetInt32(668);
            //
            // txtLine1
            //
            txtLine1.Location = new Point(ValueTable.GetInt32(672), ValueTable.GetInt32(676));
            txtLine1.MaxLength = ValueTable.GetInt32(680);
            txtLine1.Name = EncodedStringTable.ReadString(695);
            txtLine1.Size = new Size(ValueTable.GetInt32(684), ValueTable.GetInt32(688));
            txtLine1.TabIndex = ValueTable.GetInt32(692);
            //
            // txtText
            //
            txtText.Location = new Point(ValueTable.GetInt32(696), ValueTable.GetInt32(700));
            txtText.MaxLength = ValueTable.GetInt32(704);
            txtText.Name = EncodedStringTable.ReadString(720);
            txtText.Size = new Size(ValueTable.GetInt32(708), ValueTable.GetInt32(712));
            txtText.TabIndex = ValueTable.GetInt32(716);
            //
            // rdoText
            //
            rdoText.AutoSize = true;
            rdoText.Location = new Point(ValueTable.GetInt32(724), ValueTable.GetInt32(728));
            rdoText.Name = EncodedStringTable.ReadString(745);
            rdoText.Size = new Size(ValueTable.GetInt32(732), ValueTable.GetInt32(736));
            rdoText.TabIndex = ValueTable.GetInt32(740);
            rdoText.Text = EncodedStringTable.ReadString(776);
            rdoText.UseVisualStyleBackColor = true;
            rdoText.CheckedChanged += new EventHandler(rdoBannerType_CheckedChanged);
            //
            // picImagePathError
            //
            picImagePathError.Image = Res.ErrorIcon;
            picImagePathError.Location = new Point(ValueTable.GetInt32(748), ValueTable.GetInt32(752));
            picImagePathError.Name = EncodedStringTable.ReadString(807);
            picImagePathError.Size = new Size(ValueTable.GetInt32(756), ValueTable.GetInt32(760));
            picImagePathError.SizeMode = PictureBoxSizeMode.AutoSize;
            picImagePathError.TabIndex = ValueTable.GetInt32(768);
            picImagePathError.TabStop = false;
            picImagePathError.Tag = EncodedStringTable.ReadString(286);
            picImagePathError.Visible = false;
            //
            // btnBrowse
            //
            btnBrowse.DialogResult = DialogResult.OK;
            btnBrowse.Location = new Point(ValueTable.GetInt32(784), ValueTable.GetInt32(788));
            btnBrowse.Name = EncodedStringTable.ReadString(838);
            btnBrowse.Size = new Size(ValueTable.GetInt32(792), ValueTable.GetInt32(796));
            btnBrowse.TabIndex = ValueTable.GetInt32(800);
            btnBrowse.Text = Res.Button_Browse;
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            //
            // lblImagePath
            //
            lblImagePath.AutoEllipsis = true;
            lblImagePath.BorderStyle = BorderStyle.Fixed3D;
            lblImagePath.CausesValidation = false;
            lblImagePath.Location = new Point(ValueTable.GetInt32(820), ValueTable.GetInt32(824));
            lblImagePath.Name = EncodedStringTable.ReadString(863);
            lblImagePath.Size = new Size(ValueTable.GetInt32(828), ValueTable.GetInt32(832));
            lblImagePath.TabIndex = ValueTable.GetInt32(836);
            lblImagePath.TextAlign = ContentAlignment.MiddleLeft;
            lblImagePath.UseMnemonic = false;
            //
            // rdoImage
            //
            rdoImage.AutoSize = true;
            rdoImage.Checked = true;
            rdoImage.Location = new Point(ValueTable.GetInt32(856), ValueTable.GetInt32(860));
            rdoImage.Name = EncodedStringTable.ReadString(892);
            rdoImage.Size = new Size(ValueTable.GetInt32(864), ValueTable.GetInt32(868));
            rdoImage.TabIndex = ValueTable.GetInt32(872);
            rdoImage.TabStop = true;
            rdoImage.Text = EncodedStringTable.ReadString(925);
            rdoImage.UseVisualStyleBackColor = true;
            rdoImage.CheckedChanged += new EventHandler(rdoBannerType_CheckedChanged);
            //
            // btnOK
            //
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(ValueTable.GetInt32(892), ValueTable.GetInt32(896));
            btnOK.Name = EncodedStringTable.ReadString(950);
            btnOK.Size = new Size(ValueTable.GetInt32(900), ValueTable.GetInt32(904));
            btnOK.TabIndex = ValueTable.GetInt32(908);
            btnOK.Text = Res.Button_OK;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(ValueTable.GetInt32(924), ValueTable.GetInt32(928));
            btnCancel.Name = EncodedStringTable.ReadString(967);
            btnCancel.Size = new Size(ValueTable.GetInt32(932), ValueTable.GetInt32(936));
            btnCancel.TabIndex = ValueTable.GetInt32(940);
            btnCancel.Text = Res.Button_Cancel;
            btnCancel.UseVisualStyleBackColor = true;
            //
            // dlgOpenBanner
            //
            dlgOpenBanner.Filter = EncodedStringTable.ReadString(992);
            dlgOpenBanner.RestoreDirectory = true;
            dlgOpenBanner.Title = EncodedStringTable.ReadString(1190);
            //
            // grpBannerType
            //
            grpBannerType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpBannerType.Controls.Add(rdoText);
            grpBannerType.Controls.Add(rdoImage);
            grpBannerType.Location = new Point(ValueTable.GetInt32(956), ValueTable.GetInt32(960));
            grpBannerType.Name = EncodedStringTable.ReadString(1217);
            grpBannerType.Padding = new Padding(ValueTable.GetInt32(964), ValueTable.GetInt32(968), ValueTable.GetInt32(972), ValueTable.GetInt32(976));
            grpBannerType.Size = new Size(ValueTable.GetInt32(980), ValueTable.GetInt32(984));
            grpBannerType.TabIndex = ValueTable.GetInt32(988);
            grpBannerType.TabStop = false;
            grpBannerType.Text = EncodedStringTable.ReadString(1242);
            //
            // grpImage
            //
            grpImage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpImage.Controls.Add(lblImageFile);
            grpImage.Controls.Add(picImageLinkError);
            grpImage.Controls.Add(lblImagePath);
            grpImage.Controls.Add(lblImageLink);
            grpImage.Controls.Add(btnBrowse);
            grpImage.Controls.Add(txtImageLink);
            grpImage.Controls.Add(picImagePathError);
            grpImage.Location = new Point(ValueTable.GetInt32(1000), ValueTable.GetInt32(1004));
            grpImage.Name = EncodedStringTable.ReadString(1251);
            grpImage.Size = new Size(ValueTable.GetInt32(1008), ValueTable.GetInt32(1012));
            grpImage.TabIndex = ValueTable.GetInt32(1016);
            grpImage.TabStop = false;
            grpImage.Text = EncodedStringTable.ReadString(925);
            //
            // flpMain
            //
            flpMain.AutoSize = true;
            flpMain.Controls.Add(grpBannerType);
            flpMain.Controls.Add(grpImage);
            flpMain.Controls.Add(grpText);
            flpMain.Controls.Add(grpOptions);
            flpMain.FlowDirection = FlowDirection.TopDown;
            flpMain.Location = new Point(ValueTable.GetInt32(1032), ValueTable.GetInt32(1036));
            flpMain.Name = EncodedStringTable.ReadString(1290);
            flpMain.Size = new Size(ValueTable.GetInt32(1040), ValueTable.GetInt32(1044));
            flpMain.TabIndex = ValueTable.GetInt32(1048);
            flpMain.WrapContents = false;
            //
            // grpText
            //
            grpText.Controls.Add(lblText);
            grpText.Controls.Add(lblLine1);
            grpText.Controls.Add(lblLine2);
            grpText.Controls.Add(txtText);
            grpText.Controls.Add(lblTextLink);
            grpText.Controls.Add(txtLine1);
            grpText.Controls.Add(txtLine2);
            grpText.Controls.Add(picTextLinkError);
            grpText.Controls.Add(txtTextLink);
            grpText.Controls.Add(picLine2Error);
            grpText.Controls.Add(picTextError);
            grpText.Controls.Add(picLine1Error);
            grpText.Location = new Point(ValueTable.GetInt32(1056), ValueTable.GetInt32(1060));
            grpText.Name = EncodedStringTable.ReadString(1323);
            grpText.Size = new Size(ValueTable.GetInt32(1064), ValueTable.GetInt32(1068));
            grpText.TabIndex = ValueTable.GetInt32(1072);
            grpText.TabStop = false;
            grpText.Text = EncodedStringTable.ReadString(776);
            grpText.Visible = false;
            //
            // grpOptions
            //
            grpOptions.Controls.Add(chkHidePoweredBy);
            grpOptions.Location = new Point(ValueTable.GetInt32(1084), ValueTable.GetInt32(1088));
            grpOptions.Name = EncodedStringTable.ReadString(1360);
            grpOptions.Size = new Size(ValueTable.GetInt32(1092), ValueTable.GetInt32(1096));
            grpOptions.TabIndex = ValueTable.GetInt32(1100);
            grpOptions.TabStop = false;
            grpOptions.Text = EncodedStringTable.ReadString(1393);
            //
            // chkHidePoweredBy
            //
            chkHidePoweredBy.AutoSize = true;
            chkHidePoweredBy.Location = new Point(ValueTable.GetInt32(1112), ValueTable.GetInt32(1116));
            chkHidePoweredBy.Name = EncodedStringTable.ReadString(1410);
            chkHidePoweredBy.Size = new Size(ValueTable.GetInt32(1120), ValueTable.GetInt32(1124));
            chkHidePoweredBy.TabIndex = ValueTable.GetInt32(1128);
            chkHidePoweredBy.Text = EncodedStringTable.ReadString(1453);
            chkHidePoweredBy.UseVisualStyleBackColor = true;
            //
            // RuleEditorForm
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(ValueTable.GetSingle(1136), ValueTable.GetSingle(1140));
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(ValueTable.GetInt32(1148), ValueTable.GetInt32(1152));
            Controls.Add(flpMain);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = EncodedStringTable.ReadString(1540);
            Padding = new Padding(ValueTable.GetInt32(1168));
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = EncodedStringTable.ReadString(1575);
            ((ISupportInitialize)picImageLinkError).EndInit();
            ((ISupportInitialize)picTextLinkError).EndInit();
            ((ISupportInitialize)picLine2Error).EndInit();
            ((ISupportInitialize)picLine1Error).EndInit();
            ((ISupportInitialize)picTextError).EndInit();
            ((ISupportInitialize)picImagePathError).EndInit();
            grpBannerType.ResumeLayout(false);
            grpBannerType.PerformLayout();
            grpImage.ResumeLayout(false);
            grpImage.PerformLayout();
            flpMain.ResumeLayout(false);
            grpText.ResumeLayout(false);
            grpText.PerformLayout();
            grpOptions.ResumeLayout(false);
            grpOptions.PerformLayout();
            ResumeLayout(false);
        }
    }
}
