using System;
using System.Drawing;

namespace App.Licensing
{
    /// <summary>Strings of the scope nodes and the rule descriptions.</summary>
    internal static class Resource
    {
        internal const string ConnectToServerMenu = "Connect to Server...";
        internal const string ConnectToServerDescription = "Connects to the server that runs the ConfigurationPoint service";
        internal const string RuleDescriptionHead = "The rule applies to every message.{0}{1}";
        internal const string RuleWithConditionsDescription = "Only messages that meet the conditions, less the exceptions, get the banners.{0}{1}{2}";
        internal const string RuleWithoutConditionsDescription = "The rule has no conditions, so every message gets the banners.{0}{1}{2}";
        internal const string RuleDefaultDescription = "The rule has neither conditions nor exceptions.{0}{1}{2}";
        internal const string RuleDescriptionFooter = "Change the rule?";
    }

    /// <summary>Help and identifiers of the rule editor.</summary>
    internal static class RuleEditorResource
    {
        internal const string HelpTopic = "html/rules.htm";
        internal static readonly Guid EmptyPushPolicyGuid = Guid.Empty;
    }

    /// <summary>Strings and images of the banner editor.</summary>
    internal static class Res
    {
        internal const string Button_Browse = "Browse...";
        internal const string Button_OK = "OK";
        internal const string Button_Cancel = "Cancel";
        internal const string Err_BannerImageEmpty = "Choose an image for the banner.";
        internal const string Err_BannerEmptyWhenSetBannerTypeText = "Enter the text of the banner.";
        internal const string Err_LinkInvalid = "The link is not a valid address.";
        internal const string Err_Unexpected = "An unexpected error occurred: {0}";
        internal const string Fmt_BannerEditTitle = "Banner: {0}";
        internal const string Q_SaveWhenInvalid = "The banner is not valid. Save it anyway?";
        internal const string Tip_TextRequired = "Required";
        internal const string Title_Information = "Information";

        /// <summary>Blank placeholder image.</summary>
        internal static Bitmap ErrorIcon
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
