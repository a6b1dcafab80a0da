namespace LordeTro.BannerTransportAgent.Common.Models.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Describes the static properties of an image banner.
    /// </summary>
    [DataContract]
    [XmlType(TypeName = "RuleImageBanner")]
    public sealed class TransportRuleImageBanner : TransportRuleBanner
    {
        /// <summary>
        /// HTML Format code for a link surrounding an image.
        /// </summary>
        private const string AnalyticsImageFormat =
            "<div style=\"text-align:center;\">"
                + "<a href=\"{0}\" target=\"_blank\">"
                + "<img src=\"{1}\" style=\"border:none;\" alt=\"{2}\"/></a><br/>"
                + "{3}"
                + "</div>";

        /// <summary>
        /// HTML Format code for an image.
        /// </summary>
        private const string ImageFormat =
            "<div style=\"text-align:center;\">"
                + "<img src=\"{0}\" style=\"border:none;\" alt=\"{1}\"/><br/>"
                + "{2}"
                + "</div>";

        private const string PreviewUrlPrefix = "file:///";

        private const string FileLocationFormat = "{0}";

        private const string ContentIdUrlPrefix = "cid:";

        #region Serializable Properties

        /// <summary>
        /// Gets or sets the name of the image file.
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the location of the image file.
        /// </summary>
        [DataMember]
        public string FileLocation { get; set; }

        #endregion

        /// <summary>
        /// The key of the image file: its name at the configuration point.
        /// </summary>
        public string Id { get { return FileName; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransportRuleImageBanner"/> class.
        /// </summary>
        public TransportRuleImageBanner()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransportRuleImageBanner"/> class.
        /// </summary>
        /// <param name="absolutePosition">The position of the banner.</param>
        /// <param name="fileName">Name of the image file.</param>
        /// <param name="fileLocation">Location of the image file.</param>
        /// <param name="link">The link.</param>
        /// <param name="hidePoweredBy">If set to <c>true</c> [hide powered by] link.</param>
        public TransportRuleImageBanner(AbsolutePosition absolutePosition, string fileName, string fileLocation, string link, bool hidePoweredBy)
            : this()
        {
            this.AbsolutePosition = absolutePosition;
            this.FileName = fileName;
            this.FileLocation = fileLocation;
            this.Link = link;
            this.HidePoweredBy = hidePoweredBy;
        }

        #region Instance Methods
        /// <summary>
        /// Generates the HTML for the current banner.
        /// </summary>
        /// <param name="isPreview">set to <c>true</c> if preview mode</param>
        /// <param name="campaignId">The current campaign id.</param>
        /// <param name="campaignName">The current campaign name.</param>
        /// <param name="analyticsEnabled">if analytics enabled.</param>
        /// <returns>The HTML representation of this banner</returns>
        public override string GetHtml(
            bool isPreview,
            Guid campaignId,
            string campaignName,
            bool analyticsEnabled)
        {
            string html = String.Empty;
            string poweredBy = (HidePoweredBy ? String.Empty : "<a href=\"http://www.novelcampaigns.com/\" target=\"_blank\">Powered by Novel</a>");
            string url = isPreview
                    ? PreviewUrlPrefix + FileLocationFormat.FormatWith(FileLocation)
                    : ContentIdUrlPrefix + FileLocation;

            if (String.IsNullOrEmpty(Link))
            {
                html += String.Format(ImageFormat, url, campaignName, poweredBy);
            }
            else
            {
                html += String.Format(AnalyticsImageFormat, GetAnalyticsUrl(campaignId, campaignName, analyticsEnabled), url, campaignName, poweredBy);
            }

            return html;
        }

        /// <summary>
        /// Gets the type of the banner.
        /// </summary>
        /// <value>The type of the banner.</value>
        public override BannerType BannerType
        {
            get { return BannerType.Image; }
        }
        #endregion
    }

    /// <summary>
    /// Represents a condition attached to a TransportRule.
    /// </summary>
    [DataContract]
    [XmlType(TypeName = "Condition")]
    public sealed class TransportRuleCondition
    {
        #region Instance Properties
        /// <summary>
        /// Gets or sets the name of this condition.
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the parameters associated with this condition.
        /// </summary>
        [DataMember]
        public List<TransportRuleParameter> Parameters { get; set; }

        /// <summary>
        /// A condition on recipients is judged for each recipient, any other on the whole message.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<EmailScope> Scopes { get { return new[] { Parameters != null && Parameters.Any(p => p.Type == ParameterType.Recipient) ? EmailScope.Received : EmailScope.All }; } }

        [XmlIgnore]
        public string AttachMatch { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TransportRuleCondition"/> class.
        /// </summary>
        public TransportRuleCondition()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransportRuleCondition"/> class.
        /// </summary>
        /// <param name="name">The condition type.</param>
        /// <param name="parameters">The parameters.</param>
        public TransportRuleCondition(String name, List<TransportRuleParameter> parameters)
        {
            Name = name;
            Parameters = parameters;
        }
    }

    /// <summary>
    /// Represents a rule to be embedded in a CDF file.
    /// </summary>
    [DataContract]
    [XmlType(TypeName = "Rule")]
    public sealed class TransportRule
    {
        #region Serializable Properties
        /// <summary>
        /// Gets or sets the rule id.
        /// </summary>
        [DataMember]
        public Guid RuleId { get; set; }

        /// <summary>
        /// Gets or sets the name to display to the user.
        /// </summary>
        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the conditions of the rule.
        /// </summary>
        [DataMember]
        public List<TransportRuleCondition> Conditions { get; set; }

        /// <summary>
        /// Gets or sets the campaigns attached to this rule.
        /// </summary>
        [DataMember]
        public List<TransportRuleCampaign> Campaigns { get; set; }

        /// <summary>
        /// Gets or sets the exceptions of this rule.
        /// </summary>
        [DataMember]
        public List<TransportRuleException> Exceptions { get; set; }

        /// <summary>
        /// Gets or sets the rule's start date.
        /// </summary>
        [XmlElement(DataType = "dateTime", Type = typeof(DateTime))]
        [DataMember]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the rule's end date.
        /// </summary>
        [XmlElement(DataType = "dateTime", Type = typeof(DateTime))]
        [DataMember]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        [DataMember]
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }
        #endregion

        [XmlIgnore]
        public bool IsEnabled { get { return Enabled; } set { Enabled = value; } }

        public Guid Id { get { return RuleId; } }

        public Guid RootHeader { get { return RuleId; } }

        /// <summary>The directory objects that the rule editor applies the rule to; not stored.</summary>
        [XmlIgnore]
        public List<string> ApplyUserRange { get; set; }

        /// <summary>What the rule does; 0 adds the campaigns' banners, the only action there is.</summary>
        [XmlIgnore]
        public int ActionType { get; set; }

        [XmlIgnore]
        public List<TransportRuleCondition> Rules { get { return Conditions; } }

        public bool IsInDateRange { get { return IsDateValidNow(); } }
        #region Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TransportRule"/> class.
        /// </summary>
        /// <param name="name">The user-visible name.</param>
        /// <param name="conditions">The conditions.</param>
        /// <param name="campaigns">The campaigns.</param>
        /// <param name="exceptions">The exceptions.</param>
        /// <param name="startDate">The start date for this rule's comparison.</param>
        /// <param name="endDate">The end date for this rule's comparison.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="ruleEnabled">if set to <c>true</c>, this rule is enabled.</param>
        public TransportRule(
            String name,
            List<TransportRuleCondition> conditions,
            List<TransportRuleCampaign> campaigns,
            List<TransportRuleException> exceptions,
            DateTime startDate,
            DateTime endDate,
            int priority,
            bool ruleEnabled)
        {
            Name = name;
            Conditions = conditions;
            Campaigns = campaigns;
            Exceptions = exceptions;
            StartDate = startDate;
            EndDate = endDate;
            Priority = priority;
            Enabled = ruleEnabled;
            RuleId = Guid.NewGuid();
        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="TransportRule"/> class.</para>
        /// <para>Introduced to support default constructors for WCF marshalling.</para>
        /// </summary>
        public TransportRule()
        {
            Name = "Default";
            Conditions = new List<TransportRuleCondition>();
            Campaigns = new List<TransportRuleCampaign>();
            Exceptions = new List<TransportRuleException>();
            Priority = 5;
            Enabled = false;
            RuleId = Guid.NewGuid();
        }
        #endregion

        /// <summary>
        /// Whether the current time is after <see cref="StartDate"/> and before <see cref="EndDate"/>.
        /// </summary>
        /// <returns>Bool indicating if the current rule is between EndDate and StartDate</returns>
        public bool IsDateValidNow()
        {
            DateTime currentDate = DateTime.Now;
            if (DateTime.Compare(currentDate, this.StartDate) >= 0 && DateTime.Compare(currentDate, this.EndDate) <= 0)
            {
                return true;
            }

            currentDate = DateTime.Now;
            if (DateTime.Compare(currentDate, this.StartDate) >= 0 && this.EndDate.Year == 1)
            {
                return true;
            }

            return false;
        }
    }
}

namespace LordeTro.BannerTransportAgent.Common.Models.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Extensions for List of rules
    /// </summary>
    public static class Extensions
    {
        public static string FormatWith(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// Returns a dictionary of RuleId's to their corresponding CampaignId's.
        /// </summary>
        /// <param name="rules">The list of TransportRules</param>
        /// <returns>The dictionary of RuleId's to CampaignId's</returns>
        public static IDictionary<Guid, IEnumerable<Guid>> GetIdHierarchy(this IEnumerable<TransportRule> rules)
        {
            var hierarchy = new Dictionary<Guid, IEnumerable<Guid>>();
            foreach (var rule in rules)
            {
                if (rule != null)
                {
                    var campaigns = rule.Campaigns != null && rule.Campaigns.Count > 0 ? rule.Campaigns.Select(c => c.Id).ToList() : new List<Guid>();
                    hierarchy.Add(rule.RuleId, campaigns);
                }
            }

            return hierarchy;
        }
    }
}
