using System;
using System.Collections.Generic;
using System.ServiceModel;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Interfaces;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.FileIo;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Reporting.Models;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.LandeZa.Interfaces
{  
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ITransportRulesCallback))]
    public interface ITransportRulesService
    {
        [OperationContract]
        bool Subscribe(ClientInfo clientInfo);

        [OperationContract]
        bool Unsubscribe();

        [OperationContract]
        IEnumerable<TransportRule> GetRules();

        [OperationContract]
        TransportRule GetRule(string ruleName);

        [OperationContract]
        void CreateRule(TransportRule rule);

        [OperationContract]
        void RemoveRule(Guid guid);

        [OperationContract(Name = "RemoveRules")]
        void RemoveRule(IEnumerable<Guid> listGuid);

        [OperationContract]
        void UpdateRule(TransportRule rule);

        [OperationContract(Name = "UpdateRules")]
        void UpdateRule(IEnumerable<TransportRule> rules);

        [OperationContract]
        void ChangeState(Guid ruleId, bool enabled);

        [OperationContract(Name = "ChangeStateRules")]
        void ChangeState(IEnumerable<Guid> ruleId, bool enabled);

        [OperationContract]
        void ChangePriority(Guid ruleId, bool increasePriority);

        [OperationContract(Name = "ChangePriorityRules")]
        void ChangePriority(IEnumerable<Guid> ruleId, bool increasePriority);

        [OperationContract]
        bool TestState();

        [OperationContract]
        RemoteFileInfo DownloadFile(DownloadRequest request);

        [OperationContract]
        ResponseInfo UploadFile(RemoteFileInfo request);

        [OperationContract]
        void SaveStats(string agentId, IEnumerable<MessageRecord> messageRecords);

        [OperationContract]
        IEnumerable<CampaignStats> GetCampaignStats();

        [OperationContract]
        IEnumerable<CampaignStats> GetCampaignStatsWithClicks(IEnumerable<Guid> campaignIds);

        [OperationContract]
        IEnumerable<CampaignStats> GetRuleStatsWithClicks();

        [OperationContract]
        IEnumerable<ClientInfo> GetConnectedAgents();

        // License Related Operations
        [OperationContract]
        bool IsLicenseValidated();

        [OperationContract]
        LicenseInfo GetLicenseInfo();

        [OperationContract]
        bool RemoveLicense();

        [OperationContract]
        bool ReplaceLicense(string request);

        [OperationContract]
        LicenseInfo ReplaceLicenseV2(string request);

        [OperationContract]
        string GetMachineCode();
        // end License Related Operations

        // Analytics Related Operations
        [OperationContract]
        void FetchAnalyticsData();

        [OperationContract]
        int GetAnalyticsFetchInterval();
        // End Analytics Related Operations

        //Role / Permission
        [OperationContract]
        IEnumerable<Permission> GetCurrentUserPermissions();

        [OperationContract]
        ConfigurationPointData GetConfigurationPointData(bool includeRules, bool includeSecurity);

        [OperationContract]
        void SetConfigurationPointData(ConfigurationPointData cpData);

        [OperationContract]
        void SetSecurityConfiguration(SecurityConfiguration securityConfig);
    }
}
