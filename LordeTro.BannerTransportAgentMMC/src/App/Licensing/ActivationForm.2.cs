/*
 * Builds the activation dialog's header and four panels, wiring their event handlers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Licensing
{
    internal sealed partial class ActivationForm : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationForm));
            headerPanel = new Panel();
            logoPictureBox = new PictureBox();
            headerLabel = new Label();
            subtitleLabel = new Label();
            activationPanel = new Panel();
            closeButton = new Button();
            errorLabel2 = new Label();
            infoLabel2 = new Label();
            keyEntryPanel = new Panel();
            privacyLinkLabel = new LinkLabel();
            websiteLinkLabel = new LinkLabel();
            supportLinkLabel = new LinkLabel();
            descriptionLabel = new Label();
            expiresLabel = new Label();
            productLabel = new Label();
            hintLabel2 = new Label();
            warningLabel = new Label();
            noteLabel = new Label();
            infoLabel = new Label();
            copyButton = new Button();
            activateButton = new Button();
            keyTextBox = new TextBox();
            licenseKeyLabel = new Label();
            contactPanel = new Panel();
            termsLinkLabel = new LinkLabel();
            errorLabel = new Label();
            contactLabel = new Label();
            helpButton = new Button();
            machineLabel = new Label();
            companyLabel = new Label();
            backButton = new Button();
            nextButton = new Button();
            dateLabel = new Label();
            continueButton = new Button();
            durationLabel = new Label();
            evaluationPanel = new Panel();
            browseButton = new Button();
            hintLabel = new Label();
            buttonActivate = new Button();
            customerLabel = new Label();
            copyButton2 = new Button();
            buttonContinue = new Button();
            buttonBack = new Button();
            buttonCopy = new Button();
            customerNameTextBox = new TextBox();
            detailLabel = new Label();
            headerPanel.SuspendLayout();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            activationPanel.SuspendLayout();
            keyEntryPanel.SuspendLayout();
            contactPanel.SuspendLayout();
            evaluationPanel.SuspendLayout();
            SuspendLayout();
            // 
            // headerPanel
            // 
            headerPanel.BorderStyle = (BorderStyle)ValueTable.GetInt32(7196);
            headerPanel.Controls.Add(logoPictureBox);
            headerPanel.Controls.Add(headerLabel);
            headerPanel.Controls.Add(subtitleLabel);
            headerPanel.Dock = (DockStyle)ValueTable.GetInt32(7200);
            headerPanel.Location = new Point(ValueTable.GetInt32(7204), ValueTable.GetInt32(7208));
            headerPanel.Name = EncodedStringTable.ReadString(12398);
            headerPanel.Size = new Size(ValueTable.GetInt32(7212), ValueTable.GetInt32(7216));
            headerPanel.TabIndex = ValueTable.GetInt32(7220);
            // 
            // logoPictureBox
            // 
            logoPictureBox.BackColor = SingletonHolder0333.Get();
            logoPictureBox.BorderStyle = (BorderStyle)ValueTable.GetInt32(7224);
            logoPictureBox.Image = SelfHolder141.Get();
            logoPictureBox.InitialImage = SelfHolder141.Get();
            logoPictureBox.Location = new Point(ValueTable.GetInt32(7228), ValueTable.GetInt32(7232));
            logoPictureBox.Name = EncodedStringTable.ReadString(12431);
            logoPictureBox.Size = new Size(ValueTable.GetInt32(7236), ValueTable.GetInt32(7240));
            logoPictureBox.SizeMode = (PictureBoxSizeMode)ValueTable.GetInt32(7244);
            logoPictureBox.TabIndex = ValueTable.GetInt32(7248);
            logoPictureBox.TabStop = ValueTable.GetInt32(7252) != 0;
            // 
            // headerLabel
            // 
            headerLabel.Location = new Point(ValueTable.GetInt32(7256), ValueTable.GetInt32(7260));
            headerLabel.Name = EncodedStringTable.ReadString(12474);
            headerLabel.Size = new Size(ValueTable.GetInt32(7264), ValueTable.GetInt32(7268));
            headerLabel.TabIndex = ValueTable.GetInt32(7272);
            headerLabel.Text = resources.GetString(EncodedStringTable.ReadString(12497));
            headerLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(7276);
            // 
            // subtitleLabel
            // 
            subtitleLabel.AutoSize = ValueTable.GetInt32(7280) != 0;
            subtitleLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7284), (FontStyle)ValueTable.GetInt32(7288), (GraphicsUnit)ValueTable.GetInt32(7292), (byte)ValueTable.GetInt32(7296));
            subtitleLabel.Location = new Point(ValueTable.GetInt32(7300), ValueTable.GetInt32(7304));
            subtitleLabel.Name = EncodedStringTable.ReadString(12530);
            subtitleLabel.Size = new Size(ValueTable.GetInt32(7308), ValueTable.GetInt32(7312));
            subtitleLabel.TabIndex = ValueTable.GetInt32(7316);
            subtitleLabel.Text = EncodedStringTable.ReadString(12563);
            // 
            // activationPanel
            // 
            activationPanel.Controls.Add(closeButton);
            activationPanel.Controls.Add(errorLabel2);
            activationPanel.Controls.Add(infoLabel2);
            activationPanel.Location = new Point(ValueTable.GetInt32(7320), ValueTable.GetInt32(7324));
            activationPanel.Name = EncodedStringTable.ReadString(12580);
            activationPanel.Size = new Size(ValueTable.GetInt32(7328), ValueTable.GetInt32(7332));
            activationPanel.TabIndex = ValueTable.GetInt32(7336);
            // 
            // closeButton
            // 
            closeButton.DialogResult = (DialogResult)ValueTable.GetInt32(7340);
            closeButton.Location = new Point(ValueTable.GetInt32(7344), ValueTable.GetInt32(7348));
            closeButton.Name = EncodedStringTable.ReadString(12611);
            closeButton.Size = new Size(ValueTable.GetInt32(7352), ValueTable.GetInt32(7356));
            closeButton.TabIndex = ValueTable.GetInt32(7360);
            closeButton.Text = EncodedStringTable.ReadString(12644);
            closeButton.Click += CloseDialog;
            // 
            // errorLabel2
            // 
            errorLabel2.Location = new Point(ValueTable.GetInt32(7364), ValueTable.GetInt32(7368));
            errorLabel2.Name = EncodedStringTable.ReadString(12667);
            errorLabel2.Size = new Size(ValueTable.GetInt32(7372), ValueTable.GetInt32(7376));
            errorLabel2.TabIndex = ValueTable.GetInt32(7380);
            errorLabel2.Text = EncodedStringTable.ReadString(12698);
            // 
            // infoLabel2
            // 
            infoLabel2.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7384), (FontStyle)ValueTable.GetInt32(7388), (GraphicsUnit)ValueTable.GetInt32(7392), (byte)ValueTable.GetInt32(7396));
            infoLabel2.Location = new Point(ValueTable.GetInt32(7400), ValueTable.GetInt32(7404));
            infoLabel2.Name = EncodedStringTable.ReadString(12737);
            infoLabel2.Size = new Size(ValueTable.GetInt32(7408), ValueTable.GetInt32(7412));
            infoLabel2.TabIndex = ValueTable.GetInt32(7416);
            infoLabel2.Text = EncodedStringTable.ReadString(12790);
            // 
            // keyEntryPanel
            // 
            keyEntryPanel.Controls.Add(privacyLinkLabel);
            keyEntryPanel.Controls.Add(websiteLinkLabel);
            keyEntryPanel.Controls.Add(supportLinkLabel);
            keyEntryPanel.Controls.Add(descriptionLabel);
            keyEntryPanel.Controls.Add(expiresLabel);
            keyEntryPanel.Controls.Add(productLabel);
            keyEntryPanel.Controls.Add(hintLabel2);
            keyEntryPanel.Controls.Add(warningLabel);
            keyEntryPanel.Controls.Add(noteLabel);
            keyEntryPanel.Controls.Add(infoLabel);
            keyEntryPanel.Controls.Add(copyButton);
            keyEntryPanel.Controls.Add(activateButton);
            keyEntryPanel.Controls.Add(keyTextBox);
            keyEntryPanel.Controls.Add(licenseKeyLabel);
            keyEntryPanel.Location = new Point(ValueTable.GetInt32(7420), ValueTable.GetInt32(7424));
            keyEntryPanel.Name = EncodedStringTable.ReadString(12813);
            keyEntryPanel.Size = new Size(ValueTable.GetInt32(7428), ValueTable.GetInt32(7432));
            keyEntryPanel.TabIndex = ValueTable.GetInt32(7436);
            // 
            // privacyLinkLabel
            // 
            privacyLinkLabel.AutoSize = ValueTable.GetInt32(7440) != 0;
            privacyLinkLabel.ActiveLinkColor = SingletonHolder0242.Get();
            privacyLinkLabel.ForeColor = SingletonHolder0242.Get();
            privacyLinkLabel.LinkBehavior = (LinkBehavior)ValueTable.GetInt32(7444);
            privacyLinkLabel.LinkColor = SingletonHolder0242.Get();
            privacyLinkLabel.Location = new Point(ValueTable.GetInt32(7448), ValueTable.GetInt32(7452));
            privacyLinkLabel.Name = EncodedStringTable.ReadString(12856);
            privacyLinkLabel.Size = new Size(ValueTable.GetInt32(7456), ValueTable.GetInt32(7460));
            privacyLinkLabel.TabIndex = ValueTable.GetInt32(7464);
            privacyLinkLabel.TabStop = ValueTable.GetInt32(7468) != 0;
            privacyLinkLabel.Text = EncodedStringTable.ReadString(12897);
            privacyLinkLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(7472);
            privacyLinkLabel.VisitedLinkColor = SingletonHolder0242.Get();
            privacyLinkLabel.LinkClicked += OpenWebsiteLink;
            // 
            // websiteLinkLabel
            // 
            websiteLinkLabel.AutoSize = ValueTable.GetInt32(7476) != 0;
            websiteLinkLabel.ActiveLinkColor = SingletonHolder0242.Get();
            websiteLinkLabel.ForeColor = SingletonHolder0242.Get();
            websiteLinkLabel.LinkBehavior = (LinkBehavior)ValueTable.GetInt32(7480);
            websiteLinkLabel.LinkColor = SingletonHolder0242.Get();
            websiteLinkLabel.Location = new Point(ValueTable.GetInt32(7484), ValueTable.GetInt32(7488));
            websiteLinkLabel.Name = EncodedStringTable.ReadString(12958);
            websiteLinkLabel.Size = new Size(ValueTable.GetInt32(7492), ValueTable.GetInt32(7496));
            websiteLinkLabel.TabIndex = ValueTable.GetInt32(7500);
            websiteLinkLabel.TabStop = ValueTable.GetInt32(7504) != 0;
            websiteLinkLabel.Text = EncodedStringTable.ReadString(12995);
            websiteLinkLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(7508);
            websiteLinkLabel.VisitedLinkColor = SingletonHolder0242.Get();
            websiteLinkLabel.LinkClicked += OpenManualLink;
            // 
            // supportLinkLabel
            // 
            supportLinkLabel.AutoSize = ValueTable.GetInt32(7512) != 0;
            supportLinkLabel.ActiveLinkColor = SingletonHolder0242.Get();
            supportLinkLabel.ForeColor = SingletonHolder0242.Get();
            supportLinkLabel.LinkBehavior = (LinkBehavior)ValueTable.GetInt32(7516);
            supportLinkLabel.LinkColor = SingletonHolder0242.Get();
            supportLinkLabel.Location = new Point(ValueTable.GetInt32(7520), ValueTable.GetInt32(7524));
            supportLinkLabel.Name = EncodedStringTable.ReadString(13034);
            supportLinkLabel.Size = new Size(ValueTable.GetInt32(7528), ValueTable.GetInt32(7532));
            supportLinkLabel.TabIndex = ValueTable.GetInt32(7536);
            supportLinkLabel.TabStop = ValueTable.GetInt32(7540) != 0;
            supportLinkLabel.Text = EncodedStringTable.ReadString(13071);
            supportLinkLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(7544);
            supportLinkLabel.VisitedLinkColor = SingletonHolder0242.Get();
            supportLinkLabel.LinkClicked += OpenRenewLink;
            // 
            // descriptionLabel
            // 
            descriptionLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7548), (FontStyle)ValueTable.GetInt32(7552), (GraphicsUnit)ValueTable.GetInt32(7556), (byte)ValueTable.GetInt32(7560));
            descriptionLabel.Location = new Point(ValueTable.GetInt32(7564), ValueTable.GetInt32(7568));
            descriptionLabel.Name = EncodedStringTable.ReadString(13116);
            descriptionLabel.Size = new Size(ValueTable.GetInt32(7572), ValueTable.GetInt32(7576));
            descriptionLabel.TabIndex = ValueTable.GetInt32(7580);
            descriptionLabel.Text = EncodedStringTable.ReadString(13145);
            // 
            // expiresLabel
            // 
            expiresLabel.AutoSize = ValueTable.GetInt32(7584) != 0;
            expiresLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7588), (FontStyle)ValueTable.GetInt32(7592), (GraphicsUnit)ValueTable.GetInt32(7596), (byte)ValueTable.GetInt32(7600));
            expiresLabel.Location = new Point(ValueTable.GetInt32(7604), ValueTable.GetInt32(7608));
            expiresLabel.Name = EncodedStringTable.ReadString(13387);
            expiresLabel.Size = new Size(ValueTable.GetInt32(7612), ValueTable.GetInt32(7616));
            expiresLabel.TabIndex = ValueTable.GetInt32(7620);
            expiresLabel.Text = EncodedStringTable.ReadString(13416);
            // 
            // productLabel
            // 
            productLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7624), (FontStyle)ValueTable.GetInt32(7628), (GraphicsUnit)ValueTable.GetInt32(7632), (byte)ValueTable.GetInt32(7636));
            productLabel.Location = new Point(ValueTable.GetInt32(7640), ValueTable.GetInt32(7644));
            productLabel.Name = EncodedStringTable.ReadString(13439);
            productLabel.Size = new Size(ValueTable.GetInt32(7648), ValueTable.GetInt32(7652));
            productLabel.TabIndex = ValueTable.GetInt32(7656);
            // 
            // hintLabel2
            // 
            hintLabel2.AutoSize = ValueTable.GetInt32(7660) != 0;
            hintLabel2.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7664), (FontStyle)ValueTable.GetInt32(7668), (GraphicsUnit)ValueTable.GetInt32(7672), (byte)ValueTable.GetInt32(7676));
            hintLabel2.Location = new Point(ValueTable.GetInt32(7680), ValueTable.GetInt32(7684));
            hintLabel2.Name = EncodedStringTable.ReadString(13468);
            hintLabel2.Size = new Size(ValueTable.GetInt32(7688), ValueTable.GetInt32(7692));
            hintLabel2.TabIndex = ValueTable.GetInt32(7696);
            hintLabel2.Text = EncodedStringTable.ReadString(13497);
            // 
            // warningLabel
            // 
            warningLabel.AutoSize = ValueTable.GetInt32(7700) != 0;
            warningLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7704), (FontStyle)ValueTable.GetInt32(7708), (GraphicsUnit)ValueTable.GetInt32(7712), (byte)ValueTable.GetInt32(7716));
            warningLabel.Location = new Point(ValueTable.GetInt32(7720), ValueTable.GetInt32(7724));
            warningLabel.Name = EncodedStringTable.ReadString(13554);
            warningLabel.Size = new Size(ValueTable.GetInt32(7728), ValueTable.GetInt32(7732));
            warningLabel.TabIndex = ValueTable.GetInt32(7736);
            warningLabel.Text = EncodedStringTable.ReadString(13583);
            // 
            // noteLabel
            // 
            noteLabel.AutoSize = ValueTable.GetInt32(7740) != 0;
            noteLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7744), (FontStyle)ValueTable.GetInt32(7748), (GraphicsUnit)ValueTable.GetInt32(7752), (byte)ValueTable.GetInt32(7756));
            noteLabel.Location = new Point(ValueTable.GetInt32(7760), ValueTable.GetInt32(7764));
            noteLabel.Name = EncodedStringTable.ReadString(13664);
            noteLabel.Size = new Size(ValueTable.GetInt32(7768), ValueTable.GetInt32(7772));
            noteLabel.TabIndex = ValueTable.GetInt32(7776);
            noteLabel.Text = EncodedStringTable.ReadString(13693);
            // 
            // infoLabel
            // 
            infoLabel.AutoSize = ValueTable.GetInt32(7780) != 0;
            infoLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7784), (FontStyle)ValueTable.GetInt32(7788), (GraphicsUnit)ValueTable.GetInt32(7792), (byte)ValueTable.GetInt32(7796));
            infoLabel.Location = new Point(ValueTable.GetInt32(7800), ValueTable.GetInt32(7804));
            infoLabel.Name = EncodedStringTable.ReadString(13861);
            infoLabel.Size = new Size(ValueTable.GetInt32(7808), ValueTable.GetInt32(7812));
            infoLabel.TabIndex = ValueTable.GetInt32(7816);
            infoLabel.Text = EncodedStringTable.ReadString(13898);
            // 
            // copyButton
            // 
            copyButton.Anchor = (AnchorStyles)ValueTable.GetInt32(7820);
            copyButton.Location = new Point(ValueTable.GetInt32(7824), ValueTable.GetInt32(7828));
            copyButton.Name = EncodedStringTable.ReadString(13933);
            copyButton.Size = new Size(ValueTable.GetInt32(7832), ValueTable.GetInt32(7836));
            copyButton.TabIndex = ValueTable.GetInt32(7840);
            copyButton.Text = EncodedStringTable.ReadString(13990);
            copyButton.Click += ShowSupportPanel;
            // 
            // activateButton
            // 
            activateButton.Location = new Point(ValueTable.GetInt32(7844), ValueTable.GetInt32(7848));
            activateButton.Name = EncodedStringTable.ReadString(14005);
            activateButton.Size = new Size(ValueTable.GetInt32(7852), ValueTable.GetInt32(7856));
            activateButton.TabIndex = ValueTable.GetInt32(7860);
            activateButton.Text = EncodedStringTable.ReadString(14042);
            activateButton.Click += CopyKeyToClipboard;
            // 
            // keyTextBox
            // 
            keyTextBox.Anchor = (AnchorStyles)ValueTable.GetInt32(7864);
            keyTextBox.Location = new Point(ValueTable.GetInt32(7868), ValueTable.GetInt32(7872));
            keyTextBox.Name = EncodedStringTable.ReadString(14077);
            keyTextBox.ReadOnly = ValueTable.GetInt32(7876) != 0;
            keyTextBox.Size = new Size(ValueTable.GetInt32(7880), ValueTable.GetInt32(7884));
            keyTextBox.TabIndex = ValueTable.GetInt32(7888);
            // 
            // licenseKeyLabel
            // 
            licenseKeyLabel.Anchor = (AnchorStyles)ValueTable.GetInt32(7892);
            licenseKeyLabel.Location = new Point(ValueTable.GetInt32(7896), ValueTable.GetInt32(7900));
            licenseKeyLabel.Name = EncodedStringTable.ReadString(14106);
            licenseKeyLabel.Size = new Size(ValueTable.GetInt32(7904), ValueTable.GetInt32(7908));
            licenseKeyLabel.TabIndex = ValueTable.GetInt32(7912);
            licenseKeyLabel.Text = EncodedStringTable.ReadString(14149);
            // 
            // contactPanel
            // 
            contactPanel.Controls.Add(termsLinkLabel);
            contactPanel.Controls.Add(errorLabel);
            contactPanel.Controls.Add(contactLabel);
            contactPanel.Controls.Add(helpButton);
            contactPanel.Controls.Add(machineLabel);
            contactPanel.Controls.Add(companyLabel);
            contactPanel.Controls.Add(backButton);
            contactPanel.Controls.Add(nextButton);
            contactPanel.Controls.Add(dateLabel);
            contactPanel.Controls.Add(continueButton);
            contactPanel.Controls.Add(durationLabel);
            contactPanel.Location = new Point(ValueTable.GetInt32(7916), ValueTable.GetInt32(7920));
            contactPanel.Name = EncodedStringTable.ReadString(14419);
            contactPanel.Size = new Size(ValueTable.GetInt32(7924), ValueTable.GetInt32(7928));
            contactPanel.TabIndex = ValueTable.GetInt32(7932);
            // 
            // termsLinkLabel
            // 
            termsLinkLabel.AutoSize = ValueTable.GetInt32(7936) != 0;
            termsLinkLabel.ActiveLinkColor = SingletonHolder0242.Get();
            termsLinkLabel.ForeColor = SingletonHolder0242.Get();
            termsLinkLabel.LinkBehavior = (LinkBehavior)ValueTable.GetInt32(7940);
            termsLinkLabel.LinkColor = SingletonHolder0242.Get();
            termsLinkLabel.Location = new Point(ValueTable.GetInt32(7944), ValueTable.GetInt32(7948));
            termsLinkLabel.Name = EncodedStringTable.ReadString(14464);
            termsLinkLabel.Size = new Size(ValueTable.GetInt32(7952), ValueTable.GetInt32(7956));
            termsLinkLabel.TabIndex = ValueTable.GetInt32(7960);
            termsLinkLabel.TabStop = ValueTable.GetInt32(7964) != 0;
            termsLinkLabel.Text = EncodedStringTable.ReadString(13071);
            termsLinkLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(7968);
            termsLinkLabel.VisitedLinkColor = SingletonHolder0242.Get();
            termsLinkLabel.LinkClicked += OpenHelpLink;
            // 
            // errorLabel
            // 
            errorLabel.AutoSize = ValueTable.GetInt32(7972) != 0;
            errorLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(7976), (FontStyle)ValueTable.GetInt32(7980), (GraphicsUnit)ValueTable.GetInt32(7984), (byte)ValueTable.GetInt32(7988));
            errorLabel.Location = new Point(ValueTable.GetInt32(7992), ValueTable.GetInt32(7996));
            errorLabel.Name = EncodedStringTable.ReadString(14487);
            errorLabel.Size = new Size(ValueTable.GetInt32(8000), ValueTable.GetInt32(8004));
            errorLabel.TabIndex = ValueTable.GetInt32(8008);
            errorLabel.Text = EncodedStringTable.ReadString(14502);
            // 
            // contactLabel
            // 
            contactLabel.Location = new Point(ValueTable.GetInt32(8012), ValueTable.GetInt32(8016));
            contactLabel.Name = EncodedStringTable.ReadString(14603);
            contactLabel.Size = new Size(ValueTable.GetInt32(8020), ValueTable.GetInt32(8024));
            contactLabel.TabIndex = ValueTable.GetInt32(8028);
            contactLabel.Text = EncodedStringTable.ReadString(14636);
            contactLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(8032);
            // 
            // helpButton
            // 
            helpButton.Location = new Point(ValueTable.GetInt32(8036), ValueTable.GetInt32(8040));
            helpButton.Name = EncodedStringTable.ReadString(14699);
            helpButton.Size = new Size(ValueTable.GetInt32(8044), ValueTable.GetInt32(8048));
            helpButton.TabIndex = ValueTable.GetInt32(8052);
            helpButton.Text = EncodedStringTable.ReadString(14732);
            helpButton.Click += OnEvaluationClick;
            // 
            // machineLabel
            // 
            machineLabel.Location = new Point(ValueTable.GetInt32(8056), ValueTable.GetInt32(8060));
            machineLabel.Name = EncodedStringTable.ReadString(14765);
            machineLabel.Size = new Size(ValueTable.GetInt32(8064), ValueTable.GetInt32(8068));
            machineLabel.TabIndex = ValueTable.GetInt32(8072);
            machineLabel.Text = EncodedStringTable.ReadString(14782);
            machineLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(8076);
            // 
            // companyLabel
            // 
            companyLabel.Location = new Point(ValueTable.GetInt32(8080), ValueTable.GetInt32(8084));
            companyLabel.Name = EncodedStringTable.ReadString(14833);
            companyLabel.Size = new Size(ValueTable.GetInt32(8088), ValueTable.GetInt32(8092));
            companyLabel.TabIndex = ValueTable.GetInt32(8096);
            companyLabel.Text = EncodedStringTable.ReadString(14782);
            companyLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(8100);
            // 
            // backButton
            // 
            backButton.DialogResult = (DialogResult)ValueTable.GetInt32(8104);
            backButton.Location = new Point(ValueTable.GetInt32(8108), ValueTable.GetInt32(8112));
            backButton.Name = EncodedStringTable.ReadString(14856);
            backButton.Size = new Size(ValueTable.GetInt32(8116), ValueTable.GetInt32(8120));
            backButton.TabIndex = ValueTable.GetInt32(8124);
            backButton.Text = EncodedStringTable.ReadString(14885);
            backButton.Click += ConfirmClose;
            // 
            // nextButton
            // 
            nextButton.Location = new Point(ValueTable.GetInt32(8128), ValueTable.GetInt32(8132));
            nextButton.Name = EncodedStringTable.ReadString(14906);
            nextButton.Size = new Size(ValueTable.GetInt32(8136), ValueTable.GetInt32(8140));
            nextButton.TabIndex = ValueTable.GetInt32(8144);
            nextButton.Text = EncodedStringTable.ReadString(14931);
            nextButton.Click += CheckConfiguration;
            // 
            // dateLabel
            // 
            dateLabel.Location = new Point(ValueTable.GetInt32(8148), ValueTable.GetInt32(8152));
            dateLabel.Name = EncodedStringTable.ReadString(14954);
            dateLabel.Size = new Size(ValueTable.GetInt32(8156), ValueTable.GetInt32(8160));
            dateLabel.TabIndex = ValueTable.GetInt32(8164);
            dateLabel.Text = EncodedStringTable.ReadString(14782);
            dateLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(8168);
            // 
            // continueButton
            // 
            continueButton.DialogResult = (DialogResult)ValueTable.GetInt32(8172);
            continueButton.Location = new Point(ValueTable.GetInt32(8176), ValueTable.GetInt32(8180));
            continueButton.Name = EncodedStringTable.ReadString(14987);
            continueButton.Size = new Size(ValueTable.GetInt32(8184), ValueTable.GetInt32(8188));
            continueButton.TabIndex = ValueTable.GetInt32(8192);
            continueButton.Text = EncodedStringTable.ReadString(15020);
            // 
            // durationLabel
            // 
            durationLabel.Font = new Font(EncodedStringTable.ReadString(3152), ValueTable.GetSingle(8196), (FontStyle)ValueTable.GetInt32(8200), (GraphicsUnit)ValueTable.GetInt32(8204), (byte)ValueTable.GetInt32(8208));
            durationLabel.Location = new Point(ValueTable.GetInt32(8212), ValueTable.GetInt32(8216));
            durationLabel.Name = EncodedStringTable.ReadString(15059);
            durationLabel.Size = new Size(ValueTable.GetInt32(8220), ValueTable.GetInt32(8224));
            durationLabel.TabIndex = ValueTable.GetInt32(8228);
            durationLabel.Text = EncodedStringTable.ReadString(15084);
            // 
            // evaluationPanel
            // 
            evaluationPanel.Controls.Add(browseButton);
            evaluationPanel.Controls.Add(hintLabel);
            evaluationPanel.Controls.Add(buttonActivate);
            evaluationPanel.Controls.Add(customerLabel);
            evaluationPanel.Controls.Add(copyButton2);
            evaluationPanel.Controls.Add(buttonContinue);
            evaluationPanel.Controls.Add(buttonBack);
            evaluationPanel.Controls.Add(buttonCopy);
            evaluationPanel.Controls.Add(customerNameTextBox);
            evaluationPanel.Controls.Add(detailLabel);
            evaluationPanel.Location = new Point(ValueTable.GetInt32(8232), ValueTable.GetInt32(8236));
            evaluationPanel.Name = EncodedStringTable.ReadString(15103);
            evaluationPanel.Size = new Size(ValueTable.GetInt32(8240), ValueTable.GetInt32(8244));
            evaluationPanel.TabIndex = ValueTable.GetInt32(8248);
            // 
            // browseButton
            // 
            browseButton.Anchor = (AnchorStyles)ValueTable.GetInt32(8252);
            browseButton.Location = new Point(ValueTable.GetInt32(8256), ValueTable.GetInt32(8260));
            browseButton.Name = EncodedStringTable.ReadString(15136);
            browseButton.Size = new Size(ValueTable.GetInt32(8264), ValueTable.GetInt32(8268));
            browseButton.TabIndex = ValueTable.GetInt32(8272);
            browseButton.Text = EncodedStringTable.ReadString(15171);
            browseButton.Click += UpdateControlStates;
            // 
            // hintLabel
            // 
            hintLabel.Anchor = (AnchorStyles)ValueTable.GetInt32(8276);
            hintLabel.Font = new Font(EncodedStringTable.ReadString(15200), ValueTable.GetSingle(8280), (FontStyle)ValueTable.GetInt32(8284), (GraphicsUnit)ValueTable.GetInt32(8288), (byte)ValueTable.GetInt32(8292));
            hintLabel.ForeColor = HintColorSource.Get();
            hintLabel.Location = new Point(ValueTable.GetInt32(8296), ValueTable.GetInt32(8300));
            hintLabel.Name = EncodedStringTable.ReadString(15215);
            hintLabel.Size = new Size(ValueTable.GetInt32(8304), ValueTable.GetInt32(8308));
            hintLabel.TabIndex = ValueTable.GetInt32(8312);
            hintLabel.Text = EncodedStringTable.ReadString(12698);
            hintLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(8316);
            hintLabel.UseMnemonic = ValueTable.GetInt32(8320) != 0;
            // 
            // buttonActivate
            // 
            buttonActivate.Anchor = (AnchorStyles)ValueTable.GetInt32(8324);
            buttonActivate.Enabled = ValueTable.GetInt32(8328) != 0;
            buttonActivate.Location = new Point(ValueTable.GetInt32(8332), ValueTable.GetInt32(8336));
            buttonActivate.Name = EncodedStringTable.ReadString(15262);
            buttonActivate.Size = new Size(ValueTable.GetInt32(8340), ValueTable.GetInt32(8344));
            buttonActivate.TabIndex = ValueTable.GetInt32(8348);
            buttonActivate.Text = EncodedStringTable.ReadString(15305);
            buttonActivate.Click += ShowOfflinePanel;
            // 
            // customerLabel
            // 
            customerLabel.Anchor = (AnchorStyles)ValueTable.GetInt32(8352);
            customerLabel.ForeColor = SelfHolder040.Get();
            customerLabel.Location = new Point(ValueTable.GetInt32(8356), ValueTable.GetInt32(8360));
            customerLabel.Name = EncodedStringTable.ReadString(15348);
            customerLabel.Size = new Size(ValueTable.GetInt32(8364), ValueTable.GetInt32(8368));
            customerLabel.TabIndex = ValueTable.GetInt32(8372);
            customerLabel.Text = EncodedStringTable.ReadString(15399);
            customerLabel.TextAlign = (ContentAlignment)ValueTable.GetInt32(8376);
            // 
            // copyButton2
            // 
            copyButton2.Anchor = (AnchorStyles)ValueTable.GetInt32(8380);
            copyButton2.Location = new Point(ValueTable.GetInt32(8384), ValueTable.GetInt32(8388));
            copyButton2.Name = EncodedStringTable.ReadString(15434);
            copyButton2.Size = new Size(ValueTable.GetInt32(8392), ValueTable.GetInt32(8396));
            copyButton2.TabIndex = ValueTable.GetInt32(8400);
            copyButton2.Text = EncodedStringTable.ReadString(13990);
            copyButton2.Click += ShowRegisterPanel;
            // 
            // buttonContinue
            // 
            buttonContinue.Anchor = (AnchorStyles)ValueTable.GetInt32(8404);
            buttonContinue.Enabled = ValueTable.GetInt32(8408) != 0;
            buttonContinue.Location = new Point(ValueTable.GetInt32(8412), ValueTable.GetInt32(8416));
            buttonContinue.Name = EncodedStringTable.ReadString(15479);
            buttonContinue.Size = new Size(ValueTable.GetInt32(8420), ValueTable.GetInt32(8424));
            buttonContinue.TabIndex = ValueTable.GetInt32(8428);
            buttonContinue.Text = EncodedStringTable.ReadString(15500);
            buttonContinue.Click += ActivateLicense;
            // 
            // buttonBack
            // 
            buttonBack.Enabled = ValueTable.GetInt32(8432) != 0;
            buttonBack.Location = new Point(ValueTable.GetInt32(8436), ValueTable.GetInt32(8440));
            buttonBack.Name = EncodedStringTable.ReadString(15553);
            buttonBack.Size = new Size(ValueTable.GetInt32(8444), ValueTable.GetInt32(8448));
            buttonBack.TabIndex = ValueTable.GetInt32(8452);
            buttonBack.Text = EncodedStringTable.ReadString(15598);
            buttonBack.Click += OnPasteKeyClick;
            // 
            // buttonCopy
            // 
            buttonCopy.Enabled = ValueTable.GetInt32(8456) != 0;
            buttonCopy.Location = new Point(ValueTable.GetInt32(8460), ValueTable.GetInt32(8464));
            buttonCopy.Name = EncodedStringTable.ReadString(15639);
            buttonCopy.Size = new Size(ValueTable.GetInt32(8468), ValueTable.GetInt32(8472));
            buttonCopy.TabIndex = ValueTable.GetInt32(8476);
            buttonCopy.Text = EncodedStringTable.ReadString(15672);
            buttonCopy.Click += OnBrowseLicenseClick;
            // 
            // customerNameTextBox
            // 
            customerNameTextBox.Anchor = (AnchorStyles)ValueTable.GetInt32(8480);
            customerNameTextBox.Enabled = ValueTable.GetInt32(8484) != 0;
            customerNameTextBox.Location = new Point(ValueTable.GetInt32(8488), ValueTable.GetInt32(8492));
            customerNameTextBox.Multiline = ValueTable.GetInt32(8496) != 0;
            customerNameTextBox.Name = EncodedStringTable.ReadString(15707);
            customerNameTextBox.Size = new Size(ValueTable.GetInt32(8500), ValueTable.GetInt32(8504));
            customerNameTextBox.TabIndex = ValueTable.GetInt32(8508);
            // 
            // detailLabel
            // 
            detailLabel.Location = new Point(ValueTable.GetInt32(8512), ValueTable.GetInt32(8516));
            detailLabel.Name = EncodedStringTable.ReadString(15738);
            detailLabel.Size = new Size(ValueTable.GetInt32(8520), ValueTable.GetInt32(8524));
            detailLabel.TabIndex = ValueTable.GetInt32(8528);
            detailLabel.Text = EncodedStringTable.ReadString(15759);
            // 
            // ActivationForm
            // 
            AutoScaleBaseSize = new Size(ValueTable.GetInt32(8532), ValueTable.GetInt32(8536));
            ClientSize = new Size(ValueTable.GetInt32(8540), ValueTable.GetInt32(8544));
            Controls.Add(activationPanel);
            Controls.Add(contactPanel);
            Controls.Add(evaluationPanel);
            Controls.Add(keyEntryPanel);
            Controls.Add(headerPanel);
            Font = new Font(EncodedStringTable.ReadString(15200), ValueTable.GetSingle(8548), (FontStyle)ValueTable.GetInt32(8552), (GraphicsUnit)ValueTable.GetInt32(8556), (byte)ValueTable.GetInt32(8560));
            FormBorderStyle = (FormBorderStyle)ValueTable.GetInt32(8564);
            HelpButton = ValueTable.GetInt32(8568) != 0;
            Icon = FormIconSource.Get();
            MaximizeBox = ValueTable.GetInt32(8572) != 0;
            MinimizeBox = ValueTable.GetInt32(8576) != 0;
            Name = EncodedStringTable.ReadString(15786);
            ShowInTaskbar = ValueTable.GetInt32(8580) != 0;
            SizeGripStyle = (SizeGripStyle)ValueTable.GetInt32(8584);
            StartPosition = (FormStartPosition)ValueTable.GetInt32(8588);
            Text = EncodedStringTable.ReadString(15827);
            TopMost = ValueTable.GetInt32(8592) != 0;
            Closing += HandleFormClosing;
            Load += OnFormLoad;
            headerPanel.ResumeLayout(ValueTable.GetInt32(8596) != 0);
            headerPanel.PerformLayout();
            ((ISupportInitialize)logoPictureBox).EndInit();
            activationPanel.ResumeLayout(ValueTable.GetInt32(8600) != 0);
            keyEntryPanel.ResumeLayout(ValueTable.GetInt32(8604) != 0);
            keyEntryPanel.PerformLayout();
            contactPanel.ResumeLayout(ValueTable.GetInt32(8608) != 0);
            contactPanel.PerformLayout();
            evaluationPanel.ResumeLayout(ValueTable.GetInt32(8612) != 0);
            evaluationPanel.PerformLayout();
            ResumeLayout(ValueTable.GetInt32(8616) != 0);
        }
    }
}
