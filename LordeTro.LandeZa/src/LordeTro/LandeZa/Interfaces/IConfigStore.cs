using System;
using System.Collections.Generic;
using System.IO;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Rules;

namespace LordeTro.LandeZa.Interfaces
{
    public interface IConfigStore
    {
        TransportRule GetRule(string ruleName);

        TransportRule GetRule(Guid ruleGuid);

        IEnumerable<TransportRule> GetRules();

        void AddRule(TransportRule rule);

        void RemoveRules(IEnumerable<Guid> ruleGuids);

        void UpdateRules(IEnumerable<TransportRule> rules);

        void ChangeRulesState(IEnumerable<Guid> ruleGuids, bool isEnabled);

        void ChangeRulesPriority(IEnumerable<Guid> ruleGuids, bool increasePriorityValue);

        /// <summary>
        /// Gets an image from the Data/Image folder
        /// </summary>
        /// <param name="fileName">Name of the file e.g banner.png</param>
        /// <returns></returns>
        Stream GetImage(string fileName);

        /// <summary>
        /// Gets the full location of the image in the Data/Image folder
        /// </summary>
        /// <param name="fileName">Name of the file e.g banner.png</param>
        /// <returns></returns>
        string GetImageLocation(string fileName);

        /// <summary>
        /// Uploads an image to the Data/Image folder
        /// </summary>
        /// <param name="fileName">Name of the file e.g banner.png</param>
        /// <param name="fileStream">Stream containing the fiel data</param>
        void PutImage(string fileName, Stream fileStream);

        GlobalConfiguration GetGlobalConfiguration();

        AnalyticsConfiguration GetAnalyticsConfiguration();

        SecurityConfiguration GetSecurityConfiguration();

        void SetConfiguration(GlobalConfiguration global, SecurityConfiguration security, AnalyticsConfiguration analytics);
    }
}
