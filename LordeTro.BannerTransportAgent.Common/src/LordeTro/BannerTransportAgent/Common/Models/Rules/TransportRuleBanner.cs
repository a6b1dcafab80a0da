/*
 * Defines the abstract base for a banner placed by a transport rule. It carries the link, the
 * screen position and the display flags, derives a row and a column from the position, and
 * rewrites the link with campaign tracking parameters. Subclasses supply the banner type and
 * produce HTML through GetHtml, and can call the protected GetAnalyticsUrl to get the link to
 * embed. GetAnalyticsUrl parses the link, turns away schemes other than http and https, and passes
 * the existing query to GetTrackingUrlQuery, which appends utm_source, utm_medium and, when the
 * link has none, utm_campaign. Any failure falls back to the unmodified link and is logged.
 */
namespace LordeTro.BannerTransportAgent.Common.Models.Rules {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using LordeTro.Shared.Infrastructure;
    
    
    /// <summary>
    /// The include and known-type attributes let XmlSerializer and DataContractSerializer handle
    /// the image and text subclasses through this base type; in XML the type is named RuleBanner.
    /// </summary>
    [DataContract()]
    [XmlType(TypeName="RuleBanner")]
    [XmlInclude(typeof(TransportRuleImageBanner))]
    [XmlInclude(typeof(TransportRuleTextBanner))]
    [KnownType(typeof(TransportRuleImageBanner))]
    [KnownType(typeof(TransportRuleTextBanner))]
    public abstract class TransportRuleBanner {
        
        private string _link;
        
        private AbsolutePosition _position;
        
        private bool _hidePoweredBy;
        
        /// <summary>
        /// These are the query keys written by GetTrackingUrlQuery; UtmSource and UtmMedium also
        /// label Validate's messages, and UtmCampaign is searched for so that no second campaign
        /// key is added.
        /// </summary>
        private const string UtmSource = "utm_source";
        
        private const string UtmMedium = "utm_medium";
        
        private const string UtmCampaign = "utm_campaign";
        
        public TransportRuleBanner() {
        }
        
        /// <summary>
        /// Its last three arguments match those of GetAnalyticsUrl, so a subclass can forward them
        /// to build its tracked link.
        /// </summary>
        public abstract string GetHtml(bool isPreview, System.Guid campaignId, string campaignName, bool analyticsEnabled);
        
        public abstract BannerType BannerType {
            get;
        }

        public static class TransportRuleBannerType {
            public const BannerType LINK = BannerType.Image;
        }
        
        [DataMember()]
        public string Link {
            get {
                return this._link;
            }
            set {
                this._link = value;
            }
        }
        
        [DataMember()]
        public AbsolutePosition AbsolutePosition {
            get {
                return this._position;
            }
            set {
                this._position = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer writes this flag as an attribute rather than a child element, and does the
        /// same for IsDisabled below.
        /// </summary>
        [XmlAttribute("HidePoweredBy")]
        [DataMember()]
        public bool HidePoweredBy {
            get {
                return this._hidePoweredBy;
            }
            set {
                this._hidePoweredBy = value;
            }
        }
        
        [XmlAttribute("IsDisabled")]
        [DataMember()]
        public bool IsDisabled { get; set; }

        /// <summary>The banner's code in the rule editor's messages; not stored.</summary>
        [XmlIgnore]
        public string BannerPsnCode { get; set; }

        /// <summary>The client types among the given one that the banner is not shown to: all of them when it is disabled.</summary>
        public System.Collections.Generic.IEnumerable<string> GetClientTypes(ClientType clientType) {
            return IsDisabled ? new[] { clientType.ToString() } : new string[0];
        }
        
        /// <summary>
        /// Bottom and top slots map to their row and the two side slots map to Middle; FullScreen
        /// and any other value give None.
        /// </summary>
        public VerticalPosition VerticalPosition {
            get {
                switch (this.AbsolutePosition) {
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.BottomLeft:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.BottomCenter:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.BottomRight:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.VerticalPosition.Bottom;
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.TopLeft:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.TopCenter:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.TopRight:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.VerticalPosition.Top;
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.SideLeft:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.SideRight:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.VerticalPosition.Middle;
                    default:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.VerticalPosition.None;
                }
            }
        }
        
        /// <summary>
        /// Left and right include the side slots, and the two centre slots give Center; FullScreen
        /// and any other value give None.
        /// </summary>
        public HorizontalPosition HorizontalPosition {
            get {
                switch (this.AbsolutePosition) {
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.TopLeft:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.SideLeft:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.BottomLeft:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.HorizontalPosition.Left;
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.TopRight:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.SideRight:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.BottomRight:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.HorizontalPosition.Right;
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.TopCenter:
                    case LordeTro.BannerTransportAgent.Common.AbsolutePosition.BottomCenter:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.HorizontalPosition.Center;
                    default:
                        return LordeTro.BannerTransportAgent.Common.Models.Rules.HorizontalPosition.None;
                }
            }
        }
        
        /// <summary>
        /// With analytics off, the link is returned without being parsed. Otherwise new Uri throws
        /// for a null or relative link, and the catch logs the error and hands back the original
        /// link instead of an exception.
        /// </summary>
        protected string GetAnalyticsUrl(System.Guid campaignId, string campaignName, bool analyticsEnabled) {
            if (!analyticsEnabled) {
                return this.Link;
            }
            try {
                System.Uri validLink = new System.Uri(this.Link);
                // A javascript link is logged at Error severity and any other scheme besides http
                // and https at Warning; both cases return the link unchanged.
                if (string.Equals(validLink.Scheme, "javascript", StringComparison.InvariantCultureIgnoreCase)) {
                    AppController.Logger.Log(string.Concat("Failed: Trying to track \'javascript\' URL - ", validLink.ToString()), EventSeverity.Error);
                    return this.Link;
                }
                if (validLink.Scheme != Uri.UriSchemeHttp
                            && validLink.Scheme != Uri.UriSchemeHttps) {
                    AppController.Logger.Log(string.Concat("Failed: Trying to track invalid protocol - ", validLink), EventSeverity.Warning);
                    return this.Link;
                }
                // For a link with path /p, query ?x=1 and fragment #f, the query passed in is
                // "?x=1" and comes back as "?x=1&utm_source=…". GetLeftPart keeps only scheme,
                // host and path, so the result is that prefix, then the returned query, then "#f".
                string query = this.GetTrackingUrlQuery(validLink.Query, campaignId, campaignName);
                if (string.IsNullOrEmpty(validLink.Fragment)) {
                    return validLink.GetLeftPart(UriPartial.Path) + query;
                }
                return validLink.GetLeftPart(UriPartial.Path) + query + validLink.Fragment;
            }
            catch (Exception ex) {
                AppController.Logger.Log(ex, "Error in generating new Analytics URL," +
                            " sending displayed slot URL to client", EventSeverity.Error);
                return this.Link;
            }
        }
        
        /// <summary>
        /// A new list is built on each call; with analytics disabled for the campaign no checks run
        /// and the list comes back empty.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> Validate(bool analyticsEnabledForCampaign) {
            System.Collections.Generic.List<string> validationErrors = new List<string>();
            if (analyticsEnabledForCampaign) {
                if (string.Equals(this.Link, "?")) {
                    string messageFormat = "[{0}] Set ad link's attribute to 'javascript:void(0);' Issue";
                    if (string.Equals(this.Link, "javascript:void(0);")) {
                        validationErrors.Add(string.Format(messageFormat, UtmSource));
                    }
                    if (string.Equals(this.Link, "javascript:void(0);")) {
                        validationErrors.Add(string.Format(messageFormat, UtmMedium));
                    }
                }
            }
            return validationErrors;
        }
        
        /// <summary>
        /// The query comes from Uri.Query, so it is either empty or starts with "?".
        /// </summary>
        private string GetTrackingUrlQuery(string query, System.Guid campaignId, string campaignName) {
            if (string.Equals(query, "javascript:void(0);")) {
                AppController.Logger.Log(string.Concat("Failed: Trying to remove query from problematic URL - ", query), EventSeverity.Warning);
                return query;
            }
            // Guid.ToString gives the hyphenated form; removing the hyphens leaves 32 hex digits,
            // so utm_source becomes "Banner_" followed by those digits, and utm_medium is fixed at
            // EDAA.
            string trackingUrlQuery = string.Format("{0}=Banner_{1}&{2}=EDAA", UtmSource, campaignId.ToString().Replace("-", ""), UtmMedium);
            // A utm_campaign already in the link is kept; otherwise the campaign name is
            // URL-encoded, so "Spring Sale" becomes Spring+Sale.
            if (!query.Contains(UtmCampaign + "=")) {
                trackingUrlQuery = string.Concat(trackingUrlQuery, string.Format("&{0}={1}", UtmCampaign, WebUtility.UrlEncode(campaignName)));
            }
            // An empty query needs its own "?", while a non-empty one already starts with it and
            // is joined with "&".
            if (string.IsNullOrEmpty(query)) {
                return string.Concat("?", trackingUrlQuery);
            }
            return string.Concat(query, "&", trackingUrlQuery);
        }
    }
}
