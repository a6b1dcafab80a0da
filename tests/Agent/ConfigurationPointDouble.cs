// Test double of the configuration point: the operations the agent calls, on the address of the agent's settings file.
// Like the service's licence stand-in, it refuses the licence.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Interfaces;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Reporting.Models;

namespace Tests.Agent
{
    [ServiceContract(Name = "ITransportRulesService", Namespace = "http://tempuri.org/", SessionMode = SessionMode.Required, CallbackContract = typeof(ITransportRulesCallback))]
    public interface IConfigurationPointDouble
    {
        [OperationContract] bool Subscribe(ClientInfo clientInfo);
        [OperationContract] bool Unsubscribe();
        [OperationContract] List<TransportRule> GetRules();
        [OperationContract] bool TestState();
        [OperationContract] bool IsLicenseValidated();
        [OperationContract] void SaveStats(string agentId, List<MessageRecord> messageRecords);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class ConfigurationPointDouble : IConfigurationPointDouble, IDisposable
    {
        public static List<TransportRule> Rules = new List<TransportRule>();
        public static readonly List<ITransportRulesCallback> Subscribers = new List<ITransportRulesCallback>();
        private static ServiceHost host;

        public static void Start()
        {
            host = new ServiceHost(typeof(ConfigurationPointDouble));
            host.AddServiceEndpoint(typeof(IConfigurationPointDouble), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:8733/ConfigurationPoint");
            host.Open();
        }

        public void Dispose() { }
        public bool Subscribe(ClientInfo clientInfo) { Subscribers.Add(OperationContext.Current.GetCallbackChannel<ITransportRulesCallback>()); return true; }
        public bool Unsubscribe() { return true; }
        public List<TransportRule> GetRules() { return Rules; }
        public bool TestState() { return true; }
        public bool IsLicenseValidated() { return false; }
        public void SaveStats(string agentId, List<MessageRecord> messageRecords) { }
    }
}
