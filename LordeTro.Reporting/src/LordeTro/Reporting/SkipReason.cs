namespace LordeTro.Reporting
{
    public enum SkipReason
    {
        None = 0,
        NotHtmlFormat,
        NoRules,
        ContainsBanner,
        NoRuleMatch,
        IncomingMessage,
        MissingImage,
        CannotDecodeBody,
        NoCampaign,
        NoBanners,
        InvalidBanners,
        UnsupportedBodyFormat = NotHtmlFormat,
        BannerAlreadyPresent = ContainsBanner,
        MissingRuleHeader = NoRuleMatch,
        RuleNotFound = NoRuleMatch,
        UnknownEncoding = CannotDecodeBody,
        EmptyBody = CannotDecodeBody
    }
}
