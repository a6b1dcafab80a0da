/*
 * Holds the whole configuration as one data contract: the transport rules, global settings,
 * security settings, analytics settings, local list data and heartbeat settings. The constructor
 * fills every member, so a freshly built instance has no null sections.
 */
namespace LordeTro.BannerTransportAgent.Common.Models.Configuration
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using LordeTro.BannerTransportAgent.Common.Models.Rules;

    [DataContract]
    public sealed class ConfigurationPointData
    {
        private List<TransportRule> rules;        
        private GlobalConfiguration global;
        private SecurityConfiguration security;
        private AnalyticsConfiguration analytics;

        /// <summary>
        /// The parameterless form passes true, so new instances get default values unless a caller
        /// asks otherwise.
        /// </summary>
        public ConfigurationPointData() : this(true) { }
        /// <summary>
        /// The flag goes only to the global, security and analytics sections. The list data and
        /// heartbeat sections are built with their own parameterless constructors.
        /// </summary>
        public ConfigurationPointData(bool useDefaultValues)
        {
            // The rule list starts empty, not null, so callers can add rules straight away.
            this.rules = new List<TransportRule>();
            this.Global = new GlobalConfiguration(useDefaultValues);
            this.Security = new SecurityConfiguration(useDefaultValues);
            this.Analytics = new AnalyticsConfiguration(useDefaultValues);
            this.ListLocalPointData = new ListLocalPointData();
            this.HeartbeatConfig = new HeartbeatConfig();
        }

        /// <summary>
        /// The setter keeps whatever list it is given, including null.
        /// </summary>
        [DataMember]
        public List<TransportRule> Rules
        {
            get { return rules; }
            set { rules = value; }
        }

        [DataMember]
        public GlobalConfiguration Global
        {
            get { return global; }
            set { global = value; }
        }
        [DataMember]
        public SecurityConfiguration Security
        {
            get { return security; }
            set { security = value; }
        }

        [DataMember]
        public AnalyticsConfiguration Analytics
        {
            get { return analytics; }
            set { analytics = value; }
        }        

        [DataMember]
        public ListLocalPointData ListLocalPointData { get; set; }

        [DataMember]
        public HeartbeatConfig HeartbeatConfig { get; set; }
    }
}
