using System.Drawing;
using System.IO;

namespace LordeTro.BannerTransportAgentMMC.Properties
{
    /// <summary>
    /// The snap-in's strings and images. The images are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Add { get { return BlankImage(); } }
        internal static Icon AppIcon { get { return BlankIcon(); } }
        internal static Bitmap DisabledImage { get { return BlankImage(); } }
        internal static Icon ELTALIX_logo { get { return BlankIcon(); } }
        internal static Bitmap Edit { get { return BlankImage(); } }
        internal static Bitmap EnabledImage { get { return BlankImage(); } }
        internal static Bitmap Image01 { get { return BlankImage(); } }
        internal static Bitmap Image02 { get { return BlankImage(); } }
        internal static Bitmap Image03 { get { return BlankImage(); } }
        internal static Bitmap Image04 { get { return BlankImage(); } }
        internal static Bitmap Image05 { get { return BlankImage(); } }
        internal static Bitmap Image06 { get { return BlankImage(); } }
        internal static Bitmap Image07 { get { return BlankImage(); } }
        internal static Bitmap Image08 { get { return BlankImage(); } }
        internal static Bitmap Image09 { get { return BlankImage(); } }
        internal static Bitmap Image10 { get { return BlankImage(); } }
        internal static Bitmap Image11 { get { return BlankImage(); } }
        internal static Bitmap Image12 { get { return BlankImage(); } }
        internal static Bitmap Image13 { get { return BlankImage(); } }
        internal static Bitmap Image14 { get { return BlankImage(); } }
        internal static Bitmap ImageBanner { get { return BlankImage(); } }
        internal static Icon ProductIcon { get { return BlankIcon(); } }
        internal static Bitmap Remove { get { return BlankImage(); } }
        internal static Bitmap SecurityGroup { get { return BlankImage(); } }
        internal static Bitmap TextBanner { get { return BlankImage(); } }
        internal static Bitmap TransparentImage { get { return BlankImage(); } }
        internal static Bitmap Warning { get { return BlankImage(); } }
        internal static Bitmap btnAdd50 { get { return BlankImage(); } }
        internal static Bitmap btnRemove { get { return BlankImage(); } }
        internal static Bitmap btnSearch50 { get { return BlankImage(); } }
        internal const string CampaignAmountInvalid = "A condition value is not valid.";
        internal const string CampaignDateInvalid = "The end date must be after the start date.";
        internal const string CampaignNameDuplicate = "A rule with this name already exists.";
        internal const string CampaignNameEmpty = "Enter a name for the rule.";
        internal const string CampaignPriorityInvalid = "An exception value is not valid.";
        internal const string Cancel = "Cancel";
        internal const string CancelButtonText = "Cancel";
        internal const string CopyRule_CurrentRuleDoesNotExist = "The rule could not be copied.";
        internal const string CurrentRuleToEdit_NotRetrieved_Message = "The rule could not be read from the service.";
        internal const string DefaultRules_NotLoaded = "No transport agent is connected to the service, so rules cannot be managed yet.";
        internal const string DescriptionColumnHeader = "Description";
        internal const string DomainOption = "recipient domain is";
        internal const string EditRuleTitle = "Edit Rule";
        internal const string EditRule_CurrentRuleDoesNotExist = "The rule could not be edited.";
        internal const string EndColumnHeader = "Expires";
        internal const string ErrorCode_Message = "Error:";
        internal const string ErrorInfo_Message = "Details:";
        internal const string Evaluation_NotValid = "The license information could not be read.";
        internal const string ExceptDomainOption = "except if recipient domain is";
        internal const string ExceptRecipientOption = "except if recipient is";
        internal const string ExceptSenderDomainOption = "except if sender domain is";
        internal const string ExceptSenderEmailOption = "except if sender is";
        internal const string GlobalConfigFormTitle = "Global Settings";
        internal const string IdColumnHeader = "Id";
        internal const string MessageBody = "Use the connect action of the parent node to connect to the server that runs the service.";
        internal const string MessageBox_ClosingUI_Text = "Delete the selected rules?";
        internal const string MessageHeadline = "Not connected to the ConfigurationPoint service";
        internal const string MessageTitle = "Transport Rules";
        internal const string MessageTitleSuffix = " (not connected)";
        internal const string NameColumnHeader = "Name";
        internal const string NewRuleTitle = "New Rule";
        internal const string NewRule_InvalidConditions = "The rule could not be created:";
        internal const string NumberColumnHeader = "Share";
        internal const string OK = "OK";
        internal const string OKButtonText = "OK";
        internal const string ProductName = "Banner Transport Agent";
        internal const string ResetLicense_Confirmation = "Remove the license from the service?";
        internal const string ResetLicense_Failed = "The license could not be removed:";
        internal const string ResetLicense_Succeeded = "The license was removed.";
        internal const string RestoreDefaultsConfirmation = "Restore the default security groups?";
        internal const string RulePreview_BasePrefix = "file://";
        internal const string RulePreview_BaseSuffix = "/";
        internal const string RulePreview_Document = "<html><head><base href=\"{0}\"/></head><body>{1}</body></html>";
        internal const string RulePreview_NoRuleSelected = "about:blank";
        internal const string RulePreview_NonCampaignRuleSelected = "";
        internal const string RulePreview_StyleFind = "body";
        internal const string RulePreview_StyleRemove1 = "<style type=\"text/css\">";
        internal const string RulePreview_StyleRemove2 = "</style>";
        internal const string RulePreview_StyleReplace = ".campaign";
        internal const string RulePreview_TempFileName = "RulePreview.html";
        internal const string RulePreview_Template = "<style type=\"text/css\">{0}</style><div class=\"campaign\">{1}</div>";
        internal const string RulePreview_TemplateFailed = "The rule preview could not be built.";
        internal const string RulePreview_UpdatePreviewHTML = "<p>Message text</p>";
        internal const string RulesSelectionControl_ListViewSelectionEvent = "The selection could not be shown.";
        internal const string RulesSelection_DisplayName = "Transport Rules";
        internal const string ScopingIsNotSupported_Message = "-";
        internal const string SecondDescriptionColumnHeader = "Banners";
        internal const string SecurityPageText = "Permissions";
        internal const string SelectColumnHeader = "Enabled";
        internal const string SenderDomainOption = "sender domain is";
        internal const string SenderEmailOption = "sender is";
        internal const string ServiceUnavailable_Message = "The ConfigurationPoint service is not available.";
        internal const string Service_GenericCommonActionFailed = "The action failed.";
        internal const string Tasks_DialogSuffix = "...";
        internal const string Tasks_Rule_Copy = "Copy";
        internal const string Tasks_Rule_Copy_Description = "Creates a new rule from the selected rule";
        internal const string Tasks_Rule_Delete = "Delete";
        internal const string Tasks_Rule_Delete_Description = "Deletes the selected rule";
        internal const string Tasks_Rule_Disable = "Disable";
        internal const string Tasks_Rule_DisableSelected = "Disable Selected";
        internal const string Tasks_Rule_Disable_Description = "Disables the selected rules";
        internal const string Tasks_Rule_Edit = "Edit";
        internal const string Tasks_Rule_Edit_Description = "Edits the selected rule";
        internal const string Tasks_Rule_Enable = "Enable";
        internal const string Tasks_Rule_EnableSelected = "Enable Selected";
        internal const string Tasks_Rule_Enable_Description = "Enables the selected rules";
        internal const string Tasks_Rule_MoveDown = "Move Down";
        internal const string Tasks_Rule_MoveDown_Description = "Lowers the priority of the selected rules";
        internal const string Tasks_Rule_MoveUp = "Move Up";
        internal const string Tasks_Rule_MoveUp_Description = "Raises the priority of the selected rules";
        internal const string Tasks_Rule_SelectOne = "Rule: {0}";
        internal const string Tasks_Rules_Action1 = "New Rule";
        internal const string Tasks_Rules_Action1_Description = "Creates a new transport rule";
        internal const string Tasks_Rules_Action2 = "Refresh";
        internal const string Tasks_Rules_Action2_Description = "Reloads the rules and their statistics";
        internal const string Tasks_Rules_Action3 = "Connections";
        internal const string Tasks_Rules_Action3_Description = "Shows the clients connected to the service";
        internal const string Tasks_Rules_Action4 = "Permissions";
        internal const string Tasks_Rules_Action4_Description = "Edits the security groups and their permissions";
        internal const string Tasks_Rules_Action5 = "Global Settings";
        internal const string Tasks_Rules_Action5_Description = "Edits the global configuration";
        internal const string Tasks_Rules_Action6 = "License";
        internal const string Tasks_Rules_Action6_Description = "Shows the license and activates the product";
        internal const string Tasks_Rules_Action7 = "Check for Updates";
        internal const string Tasks_Rules_Action7_Description = "Checks whether a newer version is available";
        internal const string Tasks_TransportRule_SelectionHint = "Selected rules";
        internal const string TransportEvent_AgentInternalServerror_Message = "Internal error in the snap-in.";
        internal const string TransportEvent_CommunicationException_Message = "Communication with the service failed: {0}";
        internal const string TransportEvent_ConfigurationInformation_Message = "No transport agent is connected to the service.";
        internal const string TransportRuleBanner_Property_Campaigns = "Campaigns";
        internal const string TransportRuleBanner_Property_Clicks = "Clicks";
        internal const string TransportRuleBanner_Property_Conditions = "Conditions";
        internal const string TransportRuleBanner_Property_Enabled = "State";
        internal const string TransportRuleBanner_Property_EndDate = "End";
        internal const string TransportRuleBanner_Property_Exceptions = "Exceptions";
        internal const string TransportRuleBanner_Property_Name = "Name";
        internal const string TransportRuleBanner_Property_Priority = "Priority";
        internal const string TransportRuleBanner_Property_StartDate = "Start";
        internal const string TransportRuleBanner_Property_TotalRecipients = "Total Recipients";
        internal const string TransportRuleBanner_Property_UniqueRecipients = "Unique Recipients";
        internal const string TransportRuleType_IsRuleGrayListed_GrayList = "Enabled";
        internal const string TransportRuleType_IsRuleGrayListed_WhiteList = "Disabled";
        internal const string TransportRules_InfoNotApplicable = "N/A";
        internal const string UpdateRuleWindow_MessageBox = "The rule could not be saved:";

        private static Bitmap BlankImage()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>A blank 16x16 icon, built as an .ico file in memory.</summary>
        private static Icon BlankIcon()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((short)0); writer.Write((short)1); writer.Write((short)1);
            writer.Write((byte)16); writer.Write((byte)16); writer.Write((byte)0); writer.Write((byte)0);
            writer.Write((short)1); writer.Write((short)32); writer.Write(40 + 16 * 16 * 4 + 16 * 4); writer.Write(22);
            writer.Write(40); writer.Write(16); writer.Write(32); writer.Write((short)1); writer.Write((short)32);
            writer.Write(0); writer.Write(16 * 16 * 4); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
            writer.Write(new byte[16 * 16 * 4 + 16 * 4]);
            stream.Position = 0;
            return new Icon(stream);
        }
    }
}
