namespace LordeTro.BannerTransportAgentMMC.ConfigurationPoint
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/LordeTro.Reporting", Name="SkipReason")]
    public enum SkipReason : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotHtmlFormat = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRules = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContainsBanner = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoRuleMatch = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingMessage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MissingImage = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotDecodeBody = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, ConfigurationName="ConfigurationPoint.ITransportRulesService", CallbackContract=typeof(LordeTro.BannerTransportAgentMMC.ConfigurationPoint.ITransportRulesServiceCallback))]
    public interface ITransportRulesService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/Subscribe", ReplyAction="http://tempuri.org/ITransportRulesService/SubscribeResponse")]
        bool Subscribe(LordeTro.BannerTransportAgent.Common.Models.ClientInfo clientInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/Unsubscribe", ReplyAction="http://tempuri.org/ITransportRulesService/UnsubscribeResponse")]
        bool Unsubscribe();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetRules", ReplyAction="http://tempuri.org/ITransportRulesService/GetRulesResponse")]
        System.Collections.Generic.List<LordeTro.BannerTransportAgent.Common.Models.Rules.TransportRule> GetRules();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetRule", ReplyAction="http://tempuri.org/ITransportRulesService/GetRuleResponse")]
        LordeTro.BannerTransportAgent.Common.Models.Rules.TransportRule GetRule(string ruleName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/CreateRule", ReplyAction="http://tempuri.org/ITransportRulesService/CreateRuleResponse")]
        void CreateRule(LordeTro.BannerTransportAgent.Common.Models.Rules.TransportRule rule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/RemoveRule", ReplyAction="http://tempuri.org/ITransportRulesService/RemoveRuleResponse")]
        void RemoveRule(System.Guid guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/RemoveRules", ReplyAction="http://tempuri.org/ITransportRulesService/RemoveRulesResponse")]
        void RemoveRules(System.Collections.Generic.List<System.Guid> listGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/UpdateRule", ReplyAction="http://tempuri.org/ITransportRulesService/UpdateRuleResponse")]
        void UpdateRule(LordeTro.BannerTransportAgent.Common.Models.Rules.TransportRule rule);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/UpdateRules", ReplyAction="http://tempuri.org/ITransportRulesService/UpdateRulesResponse")]
        void UpdateRules(System.Collections.Generic.List<LordeTro.BannerTransportAgent.Common.Models.Rules.TransportRule> rules);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/ChangeState", ReplyAction="http://tempuri.org/ITransportRulesService/ChangeStateResponse")]
        void ChangeState(System.Guid ruleId, bool enabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/ChangeStateRules", ReplyAction="http://tempuri.org/ITransportRulesService/ChangeStateRulesResponse")]
        void ChangeStateRules(System.Collections.Generic.List<System.Guid> ruleId, bool enabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/ChangePriority", ReplyAction="http://tempuri.org/ITransportRulesService/ChangePriorityResponse")]
        void ChangePriority(System.Guid ruleId, bool increasePriority);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/ChangePriorityRules", ReplyAction="http://tempuri.org/ITransportRulesService/ChangePriorityRulesResponse")]
        void ChangePriorityRules(System.Collections.Generic.List<System.Guid> ruleId, bool increasePriority);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/TestState", ReplyAction="http://tempuri.org/ITransportRulesService/TestStateResponse")]
        bool TestState();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/DownloadFile", ReplyAction="http://tempuri.org/ITransportRulesService/DownloadFileResponse")]
        LordeTro.BannerTransportAgentMMC.ConfigurationPoint.RemoteFileInfo DownloadFile(LordeTro.BannerTransportAgentMMC.ConfigurationPoint.DownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/UploadFile", ReplyAction="http://tempuri.org/ITransportRulesService/UploadFileResponse")]
        LordeTro.BannerTransportAgentMMC.ConfigurationPoint.ResponseInfo UploadFile(LordeTro.BannerTransportAgentMMC.ConfigurationPoint.RemoteFileInfo request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/SaveStats", ReplyAction="http://tempuri.org/ITransportRulesService/SaveStatsResponse")]
        void SaveStats(string agentId, System.Collections.Generic.List<LordeTro.BannerTransportAgentMMC.ConfigurationPoint.MessageRecord> messageRecords);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetCampaignStats", ReplyAction="http://tempuri.org/ITransportRulesService/GetCampaignStatsResponse")]
        System.Collections.Generic.List<LordeTro.BannerTransportAgentMMC.ConfigurationPoint.CampaignStats> GetCampaignStats();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetCampaignStatsWithClicks", ReplyAction="http://tempuri.org/ITransportRulesService/GetCampaignStatsWithClicksResponse")]
        System.Collections.Generic.List<LordeTro.BannerTransportAgentMMC.ConfigurationPoint.CampaignStats> GetCampaignStatsWithClicks(System.Collections.Generic.List<System.Guid> campaignIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetRuleStatsWithClicks", ReplyAction="http://tempuri.org/ITransportRulesService/GetRuleStatsWithClicksResponse")]
        System.Collections.Generic.List<LordeTro.BannerTransportAgentMMC.ConfigurationPoint.CampaignStats> GetRuleStatsWithClicks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetConnectedAgents", ReplyAction="http://tempuri.org/ITransportRulesService/GetConnectedAgentsResponse")]
        System.Collections.Generic.List<LordeTro.BannerTransportAgent.Common.Models.ClientInfo> GetConnectedAgents();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/IsLicenseValidated", ReplyAction="http://tempuri.org/ITransportRulesService/IsLicenseValidatedResponse")]
        bool IsLicenseValidated();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetLicenseInfo", ReplyAction="http://tempuri.org/ITransportRulesService/GetLicenseInfoResponse")]
        LordeTro.Shared.Infrastructure.Models.LicenseInfo GetLicenseInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/RemoveLicense", ReplyAction="http://tempuri.org/ITransportRulesService/RemoveLicenseResponse")]
        bool RemoveLicense();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/ReplaceLicense", ReplyAction="http://tempuri.org/ITransportRulesService/ReplaceLicenseResponse")]
        bool ReplaceLicense(string request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/ReplaceLicenseV2", ReplyAction="http://tempuri.org/ITransportRulesService/ReplaceLicenseV2Response")]
        LordeTro.Shared.Infrastructure.Models.LicenseInfo ReplaceLicenseV2(string request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetMachineCode", ReplyAction="http://tempuri.org/ITransportRulesService/GetMachineCodeResponse")]
        string GetMachineCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/FetchAnalyticsData", ReplyAction="http://tempuri.org/ITransportRulesService/FetchAnalyticsDataResponse")]
        void FetchAnalyticsData();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetAnalyticsFetchInterval", ReplyAction="http://tempuri.org/ITransportRulesService/GetAnalyticsFetchIntervalResponse")]
        int GetAnalyticsFetchInterval();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetCurrentUserPermissions", ReplyAction="http://tempuri.org/ITransportRulesService/GetCurrentUserPermissionsResponse")]
        System.Collections.Generic.List<LordeTro.BannerTransportAgent.Common.Permission> GetCurrentUserPermissions();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/GetConfigurationPointData", ReplyAction="http://tempuri.org/ITransportRulesService/GetConfigurationPointDataResponse")]
        LordeTro.BannerTransportAgent.Common.Models.Configuration.ConfigurationPointData GetConfigurationPointData(bool includeRules, bool includeSecurity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/SetConfigurationPointData", ReplyAction="http://tempuri.org/ITransportRulesService/SetConfigurationPointDataResponse")]
        void SetConfigurationPointData(LordeTro.BannerTransportAgent.Common.Models.Configuration.ConfigurationPointData cpData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/SetSecurityConfiguration", ReplyAction="http://tempuri.org/ITransportRulesService/SetSecurityConfigurationResponse")]
        void SetSecurityConfiguration(LordeTro.BannerTransportAgent.Common.Models.Configuration.SecurityConfiguration securityConfig);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITransportRulesServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransportRulesService/NotifyUpdate", IsOneWay=true)]
        void NotifyUpdate(LordeTro.BannerTransportAgent.Common.NotificationType notificationType);
    }
}
