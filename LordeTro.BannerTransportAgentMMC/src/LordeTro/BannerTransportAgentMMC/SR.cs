namespace LordeTro.BannerTransportAgentMMC
{
    /// <summary>Strings of the campaign form.</summary>
    internal static class SR
    {
        internal const string CREATERULE_CAMPAIGNPOSITIONS = "Banner positions";
        internal const string CAMPAIGN_PREVIEW_TITLE_FORMAT = "{0} - Campaign preview";
        internal const string PRODUCT_NAME = Properties.Resources.ProductName;
        internal const string CAMPAIGN_VALIDATION_HEADER = "The campaign is not valid:";
        internal const string CAMPAIGN_VALIDATION_CAPTION = "Campaign";
        internal const string CMS_SHOWCONTENT = "Show Content";
        internal const string CMS_REMOVEBANNER = "Remove Banner";
        internal const string CMS_SHOWFULLCONTENT = "Show Full Content";
        internal const string BTN_OK = "OK";
        internal const string BTN_CANCEL = "Cancel";
    }

    /// <summary>Strings of the connections form.</summary>
    internal static class StringResources
    {
        internal const string UC_connections = "Connections";
        internal const string UC_displayname = "Client";
        internal const string UC_connectionid = "Connection";
        internal const string UC_computer = "Computer";
        internal const string UC_user = "User";
    }

    /// <summary>The help file and the topics of the global settings form.</summary>
    internal static class MMCHelp
    {
        internal const string MMCHelpFile = "BannerTransportAgent.chm";
        internal const string GlobalConfigURL = "html/globalconfig.htm";
        internal const string GlobalFuncURL = "#function";
        internal const string GlobalHeartbeatURL = "#heartbeat";
    }
}
