/*
 * Provides a modal dialog that places a campaign's banners on eight fixed positions around a
 * preview area. Each position's PictureBox keeps its banner in Tag. The constructor fills these
 * slots from an existing TransportRuleCampaign, the click and context-menu handlers replace or
 * clear them through RuleEditorForm, and SaveChanges reads them back into a new campaign object.
 * EditCampaign shows the dialog and returns that object only after btnOK_Click has accepted every
 * banner. PublishCampaign builds the form without showing it and runs the preview, which writes
 * the campaign's HTML to a temp file and opens it in a browser window sized to the primary screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using App.Licensing;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgentMMC.Forms
{
    /// <summary>
    /// The form's own Tag carries the campaign Id from the constructor to SaveChanges, so assigning
    /// Form.Tag anywhere else would change the Id of the saved campaign.
    /// </summary>
    public sealed class CampaignForm : Form
    {
        /// <summary>
        /// Private, so instances come only from EditCampaign and PublishCampaign. With a null
        /// campaign or a null banner list the form keeps its designer defaults: the caption stays
        /// "Campaign", Tag stays null and every position shows its designer image.
        /// </summary>
        private CampaignForm(TransportRuleCampaign ruleCampaign)
        {
            InitializeComponent();

            if (ruleCampaign == null) return;
            var banners = ruleCampaign.Banners;
            if (banners == null) return;

            Text = string.Format(SR.CREATERULE_CAMPAIGNPOSITIONS, ruleCampaign.Name);
            // SaveChanges copies this value back onto the rebuilt campaign, but only when it is a
            // Guid.
            Tag = ruleCampaign.Id;
            chkIsExpire.Checked = ruleCampaign.EnableGoogleAnalytics;

            foreach (var banner in banners)
            {
                PictureBox pictureBox = null;

                // Maps each position to its PictureBox; these pairs must match the name switches
                // in banner_Click and pictureBanner_Click, for example BottomCenter to
                // picRightBottom and SideLeft to picLeftTop. A position not listed leaves
                // pictureBox null, so that banner is not placed and SaveChanges will not return
                // it. When two banners share a position, the later one in the list replaces the
                // earlier.
                switch (banner.AbsolutePosition)
                {
                    case AbsolutePosition.TopLeft:
                        pictureBox = picTopLeft;
                        break;
                    case AbsolutePosition.TopCenter:
                        pictureBox = picTopMiddle;
                        break;
                    case AbsolutePosition.TopRight:
                        pictureBox = picTopRight;
                        break;
                    case AbsolutePosition.SideRight:
                        pictureBox = picRightTop;
                        break;
                    case AbsolutePosition.BottomCenter:
                        pictureBox = picRightBottom;
                        break;
                    case AbsolutePosition.BottomRight:
                        pictureBox = picBottomRight;
                        break;
                    case AbsolutePosition.BottomLeft:
                        pictureBox = picLeftBottom;
                        break;
                    case AbsolutePosition.SideLeft:
                        pictureBox = picLeftTop;
                        break;
                }

                if (pictureBox != null)
                {
                    pictureBox.Tag = banner;
                    // Every type other than Image gets the text icon here, whereas the click
                    // handlers change the icon only for Image or Text.
                    pictureBox.BackgroundImage = banner.BannerType == BannerType.Image ? Properties.Resources.ImageBanner : Properties.Resources.TextBanner;
                }
            }
        }

        /// <summary>
        /// components owns cmsBannerOperations; the controls added to Controls are released by
        /// base.Dispose.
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
        /// Returns a newly built campaign on OK. It returns null on Cancel and when any exception
        /// is thrown, which is logged instead of reaching the caller. The result is not the object
        /// passed in: SaveChanges sets only Id, Banners and EnableGoogleAnalytics, so Name is not
        /// carried over.
        /// </summary>
        internal static TransportRuleCampaign EditCampaign(IWin32Window owner, TransportRuleCampaign ruleCampaign)
        {
            try{
                using (var dlg = new CampaignForm(ruleCampaign))
                {
                    // btnOK_Click resets DialogResult to None when validation fails, so OK here
                    // means every banner passed.
                    if (dlg.ShowDialog(owner) == DialogResult.OK)
                    {
                        return dlg.SaveChanges();
                    }
                }
            }
            catch(Exception ex){
                Logger.MMC.Error(ex, "Editing the campaign failed.");
            }

            return null;
        }

        /// <summary>
        /// Calls the preview handler directly on a form that is never shown; the handler ignores
        /// both its arguments. The using block disposes the form once the handler returns.
        /// </summary>
        internal static void PublishCampaign(IWin32Window owner, TransportRuleCampaign ruleCampaign)
        {
            try{
                using (var dlg = new CampaignForm(ruleCampaign))
                {
                    dlg.btnPreview_Click(owner, null);
                }
            }
            catch(Exception ex){
                Logger.MMC.Error(ex, "Publishing the campaign preview failed.");
            }
        }

        /// <summary>
        /// Builds a fresh campaign from the current slot state instead of changing the object given
        /// to the constructor.
        /// </summary>
        private TransportRuleCampaign SaveChanges()
        {
            var ruleCampaign = new TransportRuleCampaign();
            if (Tag != null)
            {
                if (Tag is Guid)
                {
                    ruleCampaign.Id = (Guid)Tag;
                }
            }

            // This order sets the order of the returned Banners list, from top-left clockwise by
            // control name.
            var pictureboxes = new[]{
                    picTopLeft, 
                    picTopMiddle, 
                    picTopRight, 
                    picRightTop, 
                    picRightBottom, 
                    picBottomRight, 
                    picLeftBottom, 
                    picLeftTop
                };

            // Slots whose Tag is empty or not a TransportRuleBanner are skipped, so the list holds
            // between zero and eight banners.
            ruleCampaign.Banners = pictureboxes
                .Where(p => p.Tag is TransportRuleBanner)
                .Select(p => p.Tag as TransportRuleBanner)
                .ToList();
            ruleCampaign.EnableGoogleAnalytics = chkIsExpire.Checked;
            return ruleCampaign;
        }

        /// <summary>
        /// Shared by the Show content and Show full content menu items, which behave identically.
        /// The slot is the menu's SourceControl, the control it was opened on.
        /// </summary>
        private void banner_Click(object sender, EventArgs e)
        {
            try
            {
                TransportRuleBanner editedBanner = null;
                var sourceControl = cmsBannerOperations.SourceControl;

                // A slot with a banner passes that banner and its position to the editor. An empty
                // slot passes null, and the position comes from the control's Name, so renaming a
                // control breaks this switch.
                if (sourceControl.Tag is TransportRuleBanner)
                {
                    var ruleBanner = sourceControl.Tag as TransportRuleBanner;
                    editedBanner = RuleEditorForm.ShowRuleEditor(this, ruleBanner.AbsolutePosition, false, ruleBanner);
                }
                else
                {
                    switch (sourceControl.Name)
                    {
                        case "picTopLeft":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.TopLeft, false, null);
                            break;
                        case "picTopMiddle":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.TopCenter, false, null);
                            break;
                        case "picTopRight":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.TopRight, false, null);
                            break;
                        case "picRightTop":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.SideRight, false, null);
                            break;
                        case "picRightBottom":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.BottomCenter, false, null);
                            break;
                        case "picBottomRight":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.BottomRight, false, null);
                            break;
                        case "picLeftBottom":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.BottomLeft, false, null);
                            break;
                        case "picLeftTop":
                            editedBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.SideLeft, false, null);
                            break;
                    }
                }

                // A null result from the editor leaves the slot's banner and icon unchanged.
                if (editedBanner == null)
                {
                    return;
                }

                var picbox = cmsBannerOperations.SourceControl as PictureBox;
                if (picbox == null)
                {
                    return;
                }

                picbox.Tag = editedBanner;

                // A type other than Image or Text stores the new banner but keeps the previous
                // icon.
                if (editedBanner.BannerType == BannerType.Image)
                {
                    picbox.BackgroundImage = Properties.Resources.ImageBanner;
                }
                else if (editedBanner.BannerType == BannerType.Text)
                {
                    picbox.BackgroundImage = Properties.Resources.TextBanner;
                }
            }
            catch(Exception ex)
            {
                Logger.MMC.Error(string.Concat(ex.Message, " Setting a new banner failed. Source: ", ex.Source, "\r\n", ex.StackTrace));
            }
        }

        /// <summary>
        /// Wired to both Click and DoubleClick on all eight slots; it works like banner_Click but
        /// takes the slot from sender instead of the context menu.
        /// </summary>
        private void pictureBanner_Click(object sender, EventArgs e)
        {
            try
            {
                TransportRuleBanner ruleBanner = null;
                var picbox = sender as PictureBox;
                if (picbox == null)
                {
                    return;
                }

                if (picbox.Tag is TransportRuleBanner)
                {
                    var currentBanner = picbox.Tag as TransportRuleBanner;
                    ruleBanner = RuleEditorForm.ShowRuleEditor(this, currentBanner.AbsolutePosition, false, currentBanner);
                }
                else
                {
                    switch (picbox.Name)
                    {
                        case "picTopLeft":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.TopLeft, false, null);
                            break;
                        case "picTopMiddle":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.TopCenter, false, null);
                            break;
                        case "picTopRight":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.TopRight, false, null);
                            break;
                        case "picRightTop":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.SideRight, false, null);
                            break;
                        case "picRightBottom":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.BottomCenter, false, null);
                            break;
                        case "picBottomRight":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.BottomRight, false, null);
                            break;
                        case "picLeftBottom":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.BottomLeft, false, null);
                            break;
                        case "picLeftTop":
                            ruleBanner = RuleEditorForm.ShowRuleEditor(this, AbsolutePosition.SideLeft, false, null);
                            break;
                    }
                }

                if (ruleBanner != null)
                {
                    picbox.Tag = ruleBanner;

                    if (ruleBanner.BannerType == BannerType.Image)
                    {
                        picbox.BackgroundImage = Properties.Resources.ImageBanner;
                    }
                    else if (ruleBanner.BannerType == BannerType.Text)
                    {
                        picbox.BackgroundImage = Properties.Resources.TextBanner;
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.MMC.Error(string.Concat(ex.Message, " Selecting a banner failed. Source: ", ex.Source, "\r\n", ex.StackTrace));
            }
        }

        /// <summary>
        /// Clearing Tag is what removes the banner, since SaveChanges and the preview skip slots
        /// without a TransportRuleBanner; the transparent image marks the slot empty.
        /// </summary>
        private void cmsItmRemoveBanner_Click(object sender, EventArgs e)
        {
            var bannerBox = cmsBannerOperations.SourceControl as PictureBox;
            if (bannerBox != null)
            {
                bannerBox.Tag = null;
                bannerBox.BackgroundImage = Properties.Resources.TransparentImage;
            }
        }

        /// <summary>
        /// The three items are enabled only when the right-clicked slot holds a
        /// TransportRuleBanner, and they are disabled again for an empty slot because the state
        /// persists between openings.
        /// </summary>
        private void cmsBannerOperations_Opening(object sender, CancelEventArgs e)
        {
            if (cmsBannerOperations.SourceControl.Tag != null)
            {
                if (cmsBannerOperations.SourceControl.Tag is TransportRuleBanner)
                {
                    cmsItmShowContent.Enabled = true;
                    cmsItmShowFullContent.Enabled = true;
                    cmsItmRemoveBanner.Enabled = true;
                    return;
                }
            }

            cmsItmShowContent.Enabled = false;
            cmsItmShowFullContent.Enabled = false;
            cmsItmRemoveBanner.Enabled = false;
        }

        /// <summary>
        /// Builds a throwaway campaign from the slots, stores the image files of image banners,
        /// writes the HTML, waits for the hidden webPreview to load it and then opens it in a
        /// separate window.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled while the DoEvents loops below pump messages, so a second click cannot
                // start a nested preview; both the success path and the catch re-enable it.
                btnPreview.Enabled = false;

                var ruleCampaign = new TransportRuleCampaign
                {
                    Name = "Campaign preview",
                    EnableGoogleAnalytics = chkIsExpire.Checked
                };

                // This order differs from SaveChanges, so banners appear in the preview campaign
                // in this order rather than in the saved order.
                var pictureboxes = new[]{
                        picTopLeft,
                        picTopRight,
                        picLeftBottom,
                        picLeftTop,
                        picRightTop,
                        picBottomRight,
                        picTopMiddle,
                        picRightBottom
                    };

                foreach (var picturebox in pictureboxes)
                {
                    var banner = picturebox.Tag as TransportRuleBanner;
                    if (banner == null)
                    {
                        continue;
                    }

                    ruleCampaign.Banners.Add(banner);

                    // Image banners are cast to TransportRuleImageBanner and saved by file
                    // location, file name and position before the HTML that presents them is
                    // written.
                    if (banner.BannerType == BannerType.Image)
                    {
                        var imageBanner = banner as TransportRuleImageBanner;
                        BannerImageStore.SaveImage(imageBanner.FileLocation, imageBanner.FileName, imageBanner.AbsolutePosition);
                    }
                }

                // The file name is fixed, so each preview overwrites the previous file in the
                // user's temp folder.
                var previewPath = Path.Combine(Path.GetTempPath(), "CampaignPreview.html");
                var writer = new StreamWriter(previewPath);
                writer.Write(ruleCampaign.GetHtml(string.Format(SR.CAMPAIGN_PREVIEW_TITLE_FORMAT, SR.PRODUCT_NAME), Guid.Empty, true));
                writer.Close();

                Application.DoEvents();

                // The popup is the screen size minus 100 pixels, centred and then shifted 10
                // pixels up and left. On a 1920x1080 screen: width 1820, height 980, left
                // 960-910-10 = 40, top 540-490-10 = 40.
                var activeScreen = Screen.PrimaryScreen.Bounds;
                var campaignWidth = activeScreen.Width - 100;
                var campaignHeight = activeScreen.Height - 100;
                var campaignLeft = activeScreen.Width / 2 - campaignWidth / 2 - 10;
                var campaignTop = activeScreen.Height / 2 - campaignHeight / 2 - 10;

                // Loads the file into the invisible webPreview; the loop pumps messages until
                // loading completes because Document.Window.Open below needs the loaded document.
                webPreview.Navigate(previewPath);
                while (webPreview.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }

                // Opens the file in a window named "setupCampaignData" with a feature string such
                // as "width=1820,height=980,left=40,top=40"; true asks to replace the current
                // history entry.
                webPreview.Document.Window.Open(previewPath, "setupCampaignData", string.Concat(new object[]{
                                                                        "width=",
                                                                        campaignWidth,
                                                                        ",height=",
                                                                        campaignHeight,
                                                                        ",left=",
                                                                        campaignLeft,
                                                                        ",top=",
                                                                        campaignTop
                    }), true);

                btnPreview.Enabled = true;
            }
            catch(Exception ex)
            {
                // Logged with Error severity; the failure is not shown to the user.
                Logger.MMC.Log(ex, "Showing the campaign preview failed.", EventSeverity.Error);
                btnPreview.Enabled = true;
            }
        }

        /// <summary>
        /// The tooltip appears after 1000 ms and stays for 5000 ms, with 500 ms between controls;
        /// ShowAlways shows it even when the form is inactive.
        /// </summary>
        private void CampaignForm_Load(object sender, EventArgs e)
        {
            var toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(picTopLeft, "Click to select a banner");
            toolTip.SetToolTip(picTopMiddle, "Click to select a banner");
            toolTip.SetToolTip(picTopRight, "Click to select a banner");
            toolTip.SetToolTip(picRightTop, "Click to select a banner");
            toolTip.SetToolTip(picRightBottom, "Click to select a banner");
            toolTip.SetToolTip(picBottomRight, "Click to select a banner");
            toolTip.SetToolTip(picLeftBottom, "Click to select a banner");
            toolTip.SetToolTip(picLeftTop, "Click to select a banner");
            toolTip.SetToolTip(btnPreview, "Preview the campaign");
        }

        /// <summary>
        /// Clicking btnOK first sets DialogResult to OK through its designer DialogResult, so this
        /// handler only needs to reset it to None on failure to keep the dialog open. The campaign
        /// built here is used only for validation; EditCampaign calls SaveChanges again after the
        /// dialog closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            var errors = new List<string>();
            var ruleCampaign = SaveChanges();

            foreach (var banner in ruleCampaign.Banners)
            {
                if (banner == null)
                {
                    continue;
                }

                // Each banner is checked against the checkbox value, and its messages are prefixed
                // with its position, for example "TopLeft: " followed by the message.
                var bannerErrors = banner.Validate(ruleCampaign.EnableGoogleAnalytics);
                if (bannerErrors.Any())
                {
                    errors.AddRange(bannerErrors.Select(error => string.Format("{0}: {1}", banner.AbsolutePosition, error)));
                }
            }

            // All returns true on an empty sequence, so without this count check a campaign with
            // no banners would be reported as all disabled; an empty campaign passes.
            if (ruleCampaign.Banners.Count > 0)
            {
                if (ruleCampaign.Banners.All(b => b.IsDisabled))
                {
                    errors.Add("All banners of the campaign are disabled.");
                }
            }

            if (errors.Count == 0)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            // Nothing in this form hides the warning icon again, so it stays visible after a later
            // successful check.
            picWarning.Visible = true;
            // The localized header becomes the first line, and each error follows on its own line.
            errors.Insert(0, SR.CAMPAIGN_VALIDATION_HEADER);
            var message = string.Join("\r\n", errors.ToArray());
            MessageBox.Show(this, message, SR.CAMPAIGN_VALIDATION_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Lays out the slots in a 640x400 panel: three 120x50 slots across the top, two 60x120
        /// slots on each side and one 120x50 slot at the bottom right. Every slot shares
        /// cmsBannerOperations and routes Click and DoubleClick to pictureBanner_Click. Both
        /// show-content menu items are routed to banner_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(CampaignForm));
            pnlCampaign = new Panel();
            picLeftBottom = new PictureBox();
            cmsBannerOperations = new ContextMenuStrip(components);
            cmsItmShowContent = new ToolStripMenuItem();
            cmsItmRemoveBanner = new ToolStripMenuItem();
            cmsItmShowFullContent = new ToolStripMenuItem();
            picLeftTop = new PictureBox();
            btnPreview = new Button();
            webPreview = new WebBrowser();
            picRightBottom = new PictureBox();
            picTopMiddle = new PictureBox();
            picRightTop = new PictureBox();
            picBottomRight = new PictureBox();
            picTopLeft = new PictureBox();
            picTopRight = new PictureBox();
            lblBannersHint = new Label();
            picWarning = new PictureBox();
            btnCancel = new Button();
            btnOK = new Button();
            tabCampaign = new TabControl();
            tabBanners = new TabPage();
            tabOptions = new TabPage();
            lblExpireHint = new Label();
            chkIsExpire = new CheckBox();
            pnlCampaign.SuspendLayout();
            ((ISupportInitialize)picLeftBottom).BeginInit();
            cmsBannerOperations.SuspendLayout();
            ((ISupportInitialize)picLeftTop).BeginInit();
            ((ISupportInitialize)picRightBottom).BeginInit();
            ((ISupportInitialize)picTopMiddle).BeginInit();
            ((ISupportInitialize)picRightTop).BeginInit();
            ((ISupportInitialize)picBottomRight).BeginInit();
            ((ISupportInitialize)picTopLeft).BeginInit();
            ((ISupportInitialize)picTopRight).BeginInit();
            ((ISupportInitialize)picWarning).BeginInit();
            tabCampaign.SuspendLayout();
            tabBanners.SuspendLayout();
            tabOptions.SuspendLayout();
            SuspendLayout();
            // 
            // pnlCampaign
            // 
            pnlCampaign.BackColor = Color.White;
            pnlCampaign.Controls.Add(picLeftBottom);
            pnlCampaign.Controls.Add(picLeftTop);
            pnlCampaign.Controls.Add(btnPreview);
            pnlCampaign.Controls.Add(webPreview);
            pnlCampaign.Controls.Add(picRightBottom);
            pnlCampaign.Controls.Add(picTopMiddle);
            pnlCampaign.Controls.Add(picRightTop);
            pnlCampaign.Controls.Add(picBottomRight);
            pnlCampaign.Controls.Add(picTopLeft);
            pnlCampaign.Controls.Add(picTopRight);
            pnlCampaign.Location = new Point(6, 30);
            pnlCampaign.Name = "pnlCampaign";
            pnlCampaign.Size = new Size(640, 400);
            pnlCampaign.TabIndex = 0;
            // 
            // picLeftBottom
            // 
            picLeftBottom.BackgroundImage = (Image)resources.GetObject("picLeftBottom.BackgroundImage");
            picLeftBottom.BackgroundImageLayout = ImageLayout.Stretch;
            picLeftBottom.BorderStyle = BorderStyle.FixedSingle;
            picLeftBottom.ContextMenuStrip = cmsBannerOperations;
            picLeftBottom.Cursor = Cursors.Hand;
            picLeftBottom.Location = new Point(10, 210);
            picLeftBottom.Name = "picLeftBottom";
            picLeftBottom.Size = new Size(60, 120);
            picLeftBottom.TabIndex = 0;
            picLeftBottom.TabStop = false;
            picLeftBottom.Click += new EventHandler(pictureBanner_Click);
            picLeftBottom.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // cmsBannerOperations
            // 
            cmsBannerOperations.Items.AddRange(new ToolStripItem[] {
                cmsItmShowContent,
                cmsItmRemoveBanner,
                cmsItmShowFullContent});
            cmsBannerOperations.Name = "cmsBannerOperations";
            cmsBannerOperations.Size = new Size(180, 70);
            cmsBannerOperations.Opening += new CancelEventHandler(cmsBannerOperations_Opening);
            // 
            // cmsItmShowContent
            // 
            cmsItmShowContent.Name = "cmsItmShowContent";
            cmsItmShowContent.Size = new Size(179, 22);
            cmsItmShowContent.Text = SR.CMS_SHOWCONTENT;
            cmsItmShowContent.Click += new EventHandler(banner_Click);
            // 
            // cmsItmRemoveBanner
            // 
            cmsItmRemoveBanner.Name = "cmsItmRemoveBanner";
            cmsItmRemoveBanner.Size = new Size(179, 22);
            cmsItmRemoveBanner.Text = SR.CMS_REMOVEBANNER;
            cmsItmRemoveBanner.Click += new EventHandler(cmsItmRemoveBanner_Click);
            // 
            // cmsItmShowFullContent
            // 
            cmsItmShowFullContent.DisplayStyle = ToolStripItemDisplayStyle.Text;
            cmsItmShowFullContent.Name = "cmsItmShowFullContent";
            cmsItmShowFullContent.Size = new Size(179, 22);
            cmsItmShowFullContent.Text = SR.CMS_SHOWFULLCONTENT;
            cmsItmShowFullContent.Click += new EventHandler(banner_Click);
            // 
            // picLeftTop
            // 
            picLeftTop.BackgroundImage = (Image)resources.GetObject("picLeftTop.BackgroundImage");
            picLeftTop.BackgroundImageLayout = ImageLayout.Stretch;
            picLeftTop.BorderStyle = BorderStyle.FixedSingle;
            picLeftTop.ContextMenuStrip = cmsBannerOperations;
            picLeftTop.Cursor = Cursors.Hand;
            picLeftTop.Location = new Point(10, 80);
            picLeftTop.Name = "picLeftTop";
            picLeftTop.Size = new Size(60, 120);
            picLeftTop.TabIndex = 1;
            picLeftTop.TabStop = false;
            picLeftTop.Click += new EventHandler(pictureBanner_Click);
            picLeftTop.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // btnPreview
            // 
            btnPreview.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnPreview.BackColor = Color.Transparent;
            btnPreview.BackgroundImage = (Image)resources.GetObject("btnPreview.BackgroundImage");
            btnPreview.BackgroundImageLayout = ImageLayout.Stretch;
            btnPreview.Cursor = Cursors.Hand;
            btnPreview.FlatStyle = FlatStyle.Flat;
            btnPreview.Location = new Point(288, 168);
            btnPreview.Name = "btnPreview";
            btnPreview.Size = new Size(64, 64);
            btnPreview.TabIndex = 2;
            btnPreview.UseVisualStyleBackColor = false;
            btnPreview.Click += new EventHandler(btnPreview_Click);
            // 
            // webPreview
            // 
            webPreview.AllowNavigation = false;
            webPreview.AllowWebBrowserDrop = false;
            webPreview.IsWebBrowserContextMenuEnabled = false;
            webPreview.Location = new Point(80, 70);
            webPreview.MinimumSize = new Size(20, 20);
            webPreview.Name = "webPreview";
            webPreview.ScriptErrorsSuppressed = true;
            webPreview.ScrollBarsEnabled = false;
            webPreview.Size = new Size(480, 260);
            webPreview.TabIndex = 3;
            webPreview.TabStop = false;
            webPreview.Visible = false;
            webPreview.WebBrowserShortcutsEnabled = false;
            // 
            // picRightBottom
            // 
            picRightBottom.BackgroundImage = (Image)resources.GetObject("picRightBottom.BackgroundImage");
            picRightBottom.BackgroundImageLayout = ImageLayout.Stretch;
            picRightBottom.BorderStyle = BorderStyle.FixedSingle;
            picRightBottom.ContextMenuStrip = cmsBannerOperations;
            picRightBottom.Cursor = Cursors.Hand;
            picRightBottom.Location = new Point(570, 210);
            picRightBottom.Name = "picRightBottom";
            picRightBottom.Size = new Size(60, 120);
            picRightBottom.TabIndex = 4;
            picRightBottom.TabStop = false;
            picRightBottom.Click += new EventHandler(pictureBanner_Click);
            picRightBottom.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // picTopMiddle
            // 
            picTopMiddle.BackgroundImage = (Image)resources.GetObject("picTopMiddle.BackgroundImage");
            picTopMiddle.BackgroundImageLayout = ImageLayout.Stretch;
            picTopMiddle.BorderStyle = BorderStyle.FixedSingle;
            picTopMiddle.ContextMenuStrip = cmsBannerOperations;
            picTopMiddle.Cursor = Cursors.Hand;
            picTopMiddle.Location = new Point(260, 10);
            picTopMiddle.Name = "picTopMiddle";
            picTopMiddle.Size = new Size(120, 50);
            picTopMiddle.TabIndex = 5;
            picTopMiddle.TabStop = false;
            picTopMiddle.Click += new EventHandler(pictureBanner_Click);
            picTopMiddle.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // picRightTop
            // 
            picRightTop.BackgroundImage = (Image)resources.GetObject("picRightTop.BackgroundImage");
            picRightTop.BackgroundImageLayout = ImageLayout.Stretch;
            picRightTop.BorderStyle = BorderStyle.FixedSingle;
            picRightTop.ContextMenuStrip = cmsBannerOperations;
            picRightTop.Cursor = Cursors.Hand;
            picRightTop.Location = new Point(570, 80);
            picRightTop.Name = "picRightTop";
            picRightTop.Size = new Size(60, 120);
            picRightTop.TabIndex = 6;
            picRightTop.TabStop = false;
            picRightTop.Click += new EventHandler(pictureBanner_Click);
            picRightTop.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // picBottomRight
            // 
            picBottomRight.BackgroundImage = (Image)resources.GetObject("picBottomRight.BackgroundImage");
            picBottomRight.BackgroundImageLayout = ImageLayout.Stretch;
            picBottomRight.BorderStyle = BorderStyle.FixedSingle;
            picBottomRight.ContextMenuStrip = cmsBannerOperations;
            picBottomRight.Cursor = Cursors.Hand;
            picBottomRight.Location = new Point(510, 340);
            picBottomRight.Name = "picBottomRight";
            picBottomRight.Size = new Size(120, 50);
            picBottomRight.TabIndex = 7;
            picBottomRight.TabStop = false;
            picBottomRight.Click += new EventHandler(pictureBanner_Click);
            picBottomRight.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // picTopLeft
            // 
            picTopLeft.BackgroundImage = (Image)resources.GetObject("picTopLeft.BackgroundImage");
            picTopLeft.BackgroundImageLayout = ImageLayout.Stretch;
            picTopLeft.BorderStyle = BorderStyle.FixedSingle;
            picTopLeft.ContextMenuStrip = cmsBannerOperations;
            picTopLeft.Cursor = Cursors.Hand;
            picTopLeft.Location = new Point(10, 10);
            picTopLeft.Name = "picTopLeft";
            picTopLeft.Size = new Size(120, 50);
            picTopLeft.TabIndex = 8;
            picTopLeft.TabStop = false;
            picTopLeft.Click += new EventHandler(pictureBanner_Click);
            picTopLeft.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // picTopRight
            // 
            picTopRight.BackgroundImage = (Image)resources.GetObject("picTopRight.BackgroundImage");
            picTopRight.BackgroundImageLayout = ImageLayout.Stretch;
            picTopRight.BorderStyle = BorderStyle.FixedSingle;
            picTopRight.ContextMenuStrip = cmsBannerOperations;
            picTopRight.Cursor = Cursors.Hand;
            picTopRight.Location = new Point(510, 10);
            picTopRight.Name = "picTopRight";
            picTopRight.Size = new Size(120, 50);
            picTopRight.TabIndex = 9;
            picTopRight.TabStop = false;
            picTopRight.Click += new EventHandler(pictureBanner_Click);
            picTopRight.DoubleClick += new EventHandler(pictureBanner_Click);
            // 
            // lblBannersHint
            // 
            lblBannersHint.AutoSize = true;
            lblBannersHint.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblBannersHint.Location = new Point(6, 8);
            lblBannersHint.Name = "lblBannersHint";
            lblBannersHint.Size = new Size(300, 13);
            lblBannersHint.TabIndex = 1;
            lblBannersHint.Text = "Click a position to assign a banner.";
            // 
            // picWarning
            // 
            picWarning.Image = Properties.Resources.Warning;
            picWarning.Location = new Point(626, 6);
            picWarning.Name = "picWarning";
            picWarning.Size = new Size(16, 16);
            picWarning.SizeMode = PictureBoxSizeMode.StretchImage;
            picWarning.TabIndex = 2;
            picWarning.TabStop = false;
            picWarning.Tag = "Warning";
            picWarning.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(597, 482);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = SR.BTN_CANCEL;
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(516, 482);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = SR.BTN_OK;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // tabCampaign
            // 
            tabCampaign.Controls.Add(tabBanners);
            tabCampaign.Controls.Add(tabOptions);
            tabCampaign.Location = new Point(12, 12);
            tabCampaign.Name = "tabCampaign";
            tabCampaign.SelectedIndex = 0;
            tabCampaign.Size = new Size(660, 464);
            tabCampaign.TabIndex = 0;
            // 
            // tabBanners
            // 
            tabBanners.Controls.Add(pnlCampaign);
            tabBanners.Controls.Add(lblBannersHint);
            tabBanners.Controls.Add(picWarning);
            tabBanners.Location = new Point(4, 22);
            tabBanners.Name = "tabBanners";
            tabBanners.Padding = new Padding(3);
            tabBanners.Size = new Size(652, 438);
            tabBanners.TabIndex = 0;
            tabBanners.Text = "Banners";
            tabBanners.UseVisualStyleBackColor = true;
            // 
            // tabOptions
            // 
            tabOptions.Controls.Add(lblExpireHint);
            tabOptions.Controls.Add(chkIsExpire);
            tabOptions.Location = new Point(4, 22);
            tabOptions.Name = "tabOptions";
            tabOptions.Padding = new Padding(3);
            tabOptions.Size = new Size(652, 438);
            tabOptions.TabIndex = 1;
            tabOptions.Text = "Options";
            tabOptions.UseVisualStyleBackColor = true;
            // 
            // lblExpireHint
            // 
            lblExpireHint.Location = new Point(6, 8);
            lblExpireHint.Name = "lblExpireHint";
            lblExpireHint.Size = new Size(640, 60);
            lblExpireHint.TabIndex = 0;
            lblExpireHint.Text = "An expiring campaign is no longer applied after its end date.";
            // 
            // chkIsExpire
            // 
            chkIsExpire.AutoSize = true;
            chkIsExpire.Location = new Point(9, 72);
            chkIsExpire.Name = "chkIsExpire";
            chkIsExpire.Size = new Size(120, 17);
            chkIsExpire.TabIndex = 1;
            chkIsExpire.Text = "Campaign expires";
            chkIsExpire.UseVisualStyleBackColor = true;
            // 
            // CampaignForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(684, 517);
            Controls.Add(tabCampaign);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CampaignForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Campaign";
            Load += new EventHandler(CampaignForm_Load);
            pnlCampaign.ResumeLayout(false);
            ((ISupportInitialize)picLeftBottom).EndInit();
            cmsBannerOperations.ResumeLayout(false);
            ((ISupportInitialize)picLeftTop).EndInit();
            ((ISupportInitialize)picRightBottom).EndInit();
            ((ISupportInitialize)picTopMiddle).EndInit();
            ((ISupportInitialize)picRightTop).EndInit();
            ((ISupportInitialize)picBottomRight).EndInit();
            ((ISupportInitialize)picTopLeft).EndInit();
            ((ISupportInitialize)picTopRight).EndInit();
            ((ISupportInitialize)picWarning).EndInit();
            tabCampaign.ResumeLayout(false);
            tabBanners.ResumeLayout(false);
            tabBanners.PerformLayout();
            tabOptions.ResumeLayout(false);
            tabOptions.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Owns cmsBannerOperations and is released in Dispose.
        /// </summary>
        private IContainer components;
        private Panel pnlCampaign;
        private PictureBox picLeftBottom;
        private PictureBox picLeftTop;
        private Button btnPreview;
        private WebBrowser webPreview;
        private PictureBox picRightBottom;
        private PictureBox picTopMiddle;
        private PictureBox picRightTop;
        private PictureBox picBottomRight;
        private PictureBox picTopLeft;
        private PictureBox picTopRight;
        private Label lblBannersHint;
        private PictureBox picWarning;
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// Its SourceControl tells banner_Click, cmsItmRemoveBanner_Click and the Opening handler
        /// which slot was right-clicked.
        /// </summary>
        private ContextMenuStrip cmsBannerOperations;
        private ToolStripMenuItem cmsItmShowContent;
        private ToolStripMenuItem cmsItmRemoveBanner;
        private ToolStripMenuItem cmsItmShowFullContent;
        private TabControl tabCampaign;
        private TabPage tabBanners;
        private TabPage tabOptions;
        /// <summary>
        /// Its Checked state is read and written as the campaign's EnableGoogleAnalytics value in
        /// the constructor, SaveChanges, the preview and validation.
        /// </summary>
        private CheckBox chkIsExpire;
        private Label lblExpireHint;
    }
}
