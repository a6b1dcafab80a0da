/*
 * A Windows Forms dialog whose fields hold its labels, buttons, text boxes, link labels and
 * panels, plus the LicenseInfo it is opened with. Callers go through the internal constructor,
 * which chains to the private one, so the controls are built and the help handler is attached
 * before the license is stored. Dispose releases the component container, if present, before the
 * base form.
 */
#region 命名空间

using System.Windows.Forms;

using LordeTro.BannerTransportAgent.Common;
using LordeTro.Shared.Infrastructure.Models;

#endregion

namespace App.Licensing
{
    #region 用户注册窗口

    internal sealed partial class ActivationForm : Form
    {
        #region 字段

        private readonly System.ComponentModel.IContainer components;
        private Panel headerPanel;
        private Label headerLabel;
        private Label subtitleLabel;
        private PictureBox logoPictureBox;
        private Panel activationPanel;
        private Button closeButton;
        private Label errorLabel2;
        private Label infoLabel2;
        private Panel keyEntryPanel;
        private Button copyButton;
        private Button activateButton;
        private TextBox keyTextBox;
        private Label licenseKeyLabel;
        private Panel contactPanel;
        private Label contactLabel;
        private Button helpButton;
        private Label machineLabel;
        private Label companyLabel;
        private Button backButton;
        private Button nextButton;
        private Label dateLabel;
        private Panel evaluationPanel;
        private Button buttonActivate;
        private Label customerLabel;
        private Button copyButton2;
        private Button buttonContinue;
        private Button buttonBack;
        private Button buttonCopy;
        private TextBox customerNameTextBox;
        private Label detailLabel;
        private LinkLabel websiteLinkLabel;
        private LinkLabel supportLinkLabel;
        private Label descriptionLabel;
        private Label expiresLabel;
        private Label productLabel;
        private Label hintLabel2;
        private Label warningLabel;
        private Label noteLabel;
        private Label infoLabel;
        private LinkLabel termsLinkLabel;
        private Label errorLabel;
        private LinkLabel privacyLinkLabel;
        private Label hintLabel;
        private Button browseButton;
        private Label durationLabel;
        private Button continueButton;
        private EvaluationDialogPane dialogPane;
        private bool activateEnabled;
        /// <summary>
        /// Assigned only in the internal constructor, after the chained private constructor has
        /// finished building the form.
        /// </summary>
        private LicenseInfo license;
        private Panel[] pages;
        private bool allowClose;
        /// <summary>
        /// This and configPath come from field initializers, which run at the start of the private
        /// constructor, before InitializeComponent, so both values are ready while the controls are
        /// set up.
        /// </summary>
        private string productName = Sentinel058.Invoke();
        private string configPath = SingletonHolder032.Invoke();

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        private ActivationForm()
        {
            //加载主控
            InitializeComponent();
            // Attached after InitializeComponent, so ShowHelp handles the form's HelpRequested
            // event, for example when the user presses F1.
            HelpRequested += ShowHelp;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="licenseInfo">产品注册信息</param>
        internal ActivationForm(LicenseInfo licenseInfo)
            : this()
        {
            //加载的窗口信息
            license = licenseInfo;
        }

        #endregion

        #region 注册相关事件

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is checked for null before use, and is disposed only on the explicit
            // Dispose path, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, after the container, so the base form still cleans up its own
            // resources.
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
