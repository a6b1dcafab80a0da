using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.BannerTransportAgentMMC.ConfigurationPoint
{
    /// <summary>
    /// Duplex client of the ConfigurationPoint service; callbacks go to the instance context's object.
    /// </summary>
    public sealed class TransportRulesServiceClient : DuplexClientBase<ITransportRulesService>, ITransportRulesService
    {
        public TransportRulesServiceClient(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress)
            : base(callbackInstance, binding, remoteAddress)
        {
        }

        public bool Subscribe(ClientInfo clientInfo) { return Channel.Subscribe(clientInfo); }
        public bool Unsubscribe() { return Channel.Unsubscribe(); }
        public List<TransportRule> GetRules() { return Channel.GetRules(); }
        public TransportRule GetRule(string ruleName) { return Channel.GetRule(ruleName); }
        public void CreateRule(TransportRule rule) { Channel.CreateRule(rule); }
        public void RemoveRule(System.Guid guid) { Channel.RemoveRule(guid); }
        public void RemoveRules(List<System.Guid> listGuid) { Channel.RemoveRules(listGuid); }
        public void UpdateRule(TransportRule rule) { Channel.UpdateRule(rule); }
        public void UpdateRules(List<TransportRule> rules) { Channel.UpdateRules(rules); }
        public void ChangeState(System.Guid ruleId, bool enabled) { Channel.ChangeState(ruleId, enabled); }
        public void ChangeStateRules(List<System.Guid> ruleId, bool enabled) { Channel.ChangeStateRules(ruleId, enabled); }
        public void ChangePriority(System.Guid ruleId, bool increasePriority) { Channel.ChangePriority(ruleId, increasePriority); }
        public void ChangePriorityRules(List<System.Guid> ruleId, bool increasePriority) { Channel.ChangePriorityRules(ruleId, increasePriority); }
        public bool TestState() { return Channel.TestState(); }
        public RemoteFileInfo DownloadFile(DownloadRequest request) { return Channel.DownloadFile(request); }
        public ResponseInfo UploadFile(RemoteFileInfo request) { return Channel.UploadFile(request); }
        public void SaveStats(string agentId, List<MessageRecord> messageRecords) { Channel.SaveStats(agentId, messageRecords); }
        public List<CampaignStats> GetCampaignStats() { return Channel.GetCampaignStats(); }
        public List<CampaignStats> GetCampaignStatsWithClicks(List<System.Guid> campaignIds) { return Channel.GetCampaignStatsWithClicks(campaignIds); }
        public List<CampaignStats> GetRuleStatsWithClicks() { return Channel.GetRuleStatsWithClicks(); }
        public List<ClientInfo> GetConnectedAgents() { return Channel.GetConnectedAgents(); }
        public bool IsLicenseValidated() { return Channel.IsLicenseValidated(); }
        public LicenseInfo GetLicenseInfo() { return Channel.GetLicenseInfo(); }
        public bool RemoveLicense() { return Channel.RemoveLicense(); }
        public bool ReplaceLicense(string request) { return Channel.ReplaceLicense(request); }
        public LicenseInfo ReplaceLicenseV2(string request) { return Channel.ReplaceLicenseV2(request); }
        public string GetMachineCode() { return Channel.GetMachineCode(); }
        public void FetchAnalyticsData() { Channel.FetchAnalyticsData(); }
        public int GetAnalyticsFetchInterval() { return Channel.GetAnalyticsFetchInterval(); }
        public List<Permission> GetCurrentUserPermissions() { return Channel.GetCurrentUserPermissions(); }
        public ConfigurationPointData GetConfigurationPointData(bool includeRules, bool includeSecurity) { return Channel.GetConfigurationPointData(includeRules, includeSecurity); }
        public void SetConfigurationPointData(ConfigurationPointData cpData) { Channel.SetConfigurationPointData(cpData); }
        public void SetSecurityConfiguration(SecurityConfiguration securityConfig) { Channel.SetSecurityConfiguration(securityConfig); }
    }
}
