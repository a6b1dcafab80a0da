/*
 * Renders a text banner made of a title, two optional lines, an optional link and an optional
 * attribution link. It builds its HTML by filling one fixed template. The position, link and
 * attribution flag come from the base class.
 */
namespace LordeTro.BannerTransportAgent.Common.Models.Rules
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract, XmlType("RuleTextBanner")]
    public sealed class TransportRuleTextBanner : TransportRuleBanner
    {
        /// <summary>
        /// The placeholders are filled in this order: {0} is the bold, green, underlined title, {1}
        /// is the joined text lines, {2} is the link markup and {3} is the attribution block, which
        /// sits outside the main div.
        /// </summary>
        private const string HTML = @"<div style=""font-family:Arial;font-size:11px;text-decoration:none;""><span style=""color:green; text-decoration:underline""><strong style=""font-size:12px;"">{0}</strong></span><br/>{1}{2}</div>{3}";
        private const string PoweredByHtml = @"<a style=""font-size:10px;"" href=""{0}"" target=""_blank"">{1}</a>";
        
        private string title;
        private string line1;
        private string line2;

        public TransportRuleTextBanner() { }
        public TransportRuleTextBanner(
            AbsolutePosition bannerPosition,
            string title,
            string line1,
            string line2,
            string link,
            bool hidePoweredBy)
            : this()
        {
            this.AbsolutePosition = bannerPosition;            
            this.Title = title;
            this.Line1 = line1;
            this.Line2 = line2;
            this.Link = link;
            this.HidePoweredBy = hidePoweredBy;
        }
        [DataMember]
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        [DataMember]
        public string Line1
        {
            get { return this.line1; }
            set { this.line1 = value; }
        }
        [DataMember]
        public string Line2
        {
            get { return this.line2; }
            set { this.line2 = value; }
        }
        /// <summary>
        /// Each optional part becomes an empty string when it is missing, so the template never
        /// holds empty tags for it.
        /// </summary>
        public override string GetHtml(
            bool isPreview,
            System.Guid campaignId,
            string campaignName,
            bool analyticsEnabled)
        {
            // When HidePoweredBy is true, the attribution block is an empty string. Otherwise a
            // right-aligned div with negative margins wraps the attribution anchor.
            var poweredByContainer = HidePoweredBy
                ? string.Empty
                : string.Format(@"<div id=""poweredBy"" align=""right"" style=""margin-top: -8px; margin-bottom: -24px;"">{0}</div>",
                                string.Format(PoweredByHtml, "http://www.novelcampaigns.com/", "Powered by Novel"));
            // Each line is kept only if it has visible text. It is trimmed and followed by a
            // break. For example, line1 " Sale " and a blank line2 give "Sale<br/>".
            var header = string.Empty;
            const string BreakingLine = @"<br/>";
            if (!string.IsNullOrWhiteSpace(line1))
            {
                header += string.Concat(line1.Trim(), BreakingLine);
            }
            if (!string.IsNullOrWhiteSpace(line2))
            {
                header += string.Concat(line2.Trim(), BreakingLine);
            }
            var linkContainer = string.Empty;
            // The href comes from GetAnalyticsUrl, using the campaign arguments, while the visible
            // text is the raw Link value.
            if (!string.IsNullOrWhiteSpace(Link))
            {
                linkContainer = string.Format(@"<a style=""font-size:10px;"" href=""{0}"" target=""_blank"">{1}</a>",
                                              GetAnalyticsUrl(campaignId, campaignName, analyticsEnabled),
                                              Link);
            }
            // Title goes into the template as given, without trimming.
            return string.Format(HTML, Title, header, linkContainer, poweredByContainer);
        }
        public override BannerType BannerType
        {
            get { return BannerType.Text; }
        }
    }
}
