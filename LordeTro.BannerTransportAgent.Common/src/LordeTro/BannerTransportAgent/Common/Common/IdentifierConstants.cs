namespace LordeTro.BannerTransportAgent.Common.Common
{
    /// <summary>
    /// How analytics records name an e-mail campaign: the prefix, then the campaign's Guid in hex digits.
    /// </summary>
    public static class IdentifierConstants
    {
        public const string EmailCampaignAgentPrefix = "campaign-";

        public const int UuidHexLength = 32;
    }
}
