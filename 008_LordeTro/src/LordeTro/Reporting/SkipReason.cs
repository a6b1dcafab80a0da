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
        CannotDecodeBody
    }
}
