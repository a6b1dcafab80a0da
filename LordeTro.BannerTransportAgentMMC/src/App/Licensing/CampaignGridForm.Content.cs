namespace App.Licensing
{
    using System.Windows.Forms;
    using LordeTro.BannerTransportAgentMMC;

    internal sealed partial class CampaignGridForm : Form
    {
        /// <summary>
        /// Brings the controls in line with the content the constructor loaded: the campaign buttons follow the grid.
        /// </summary>
        private void InitializeComponentContent(Form form)
        {
            UpdateButtonStates();
        }
    }

    /// <summary>
    /// The caption of the rule editor's messages.
    /// </summary>
    internal static class MessageCaption
    {
        internal static string GetCaption()
        {
            return SR.CAMPAIGN_VALIDATION_CAPTION;
        }
    }

    /// <summary>
    /// Display formats of the rule editor.
    /// </summary>
    internal static class Formatter
    {
        /// <summary>A share in thousandths.</summary>
        internal const string PerMilleFormat = "{0}\u2030";
    }
}
