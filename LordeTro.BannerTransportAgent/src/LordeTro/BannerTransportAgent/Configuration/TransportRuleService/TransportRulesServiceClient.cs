using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.FileIo;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgent.ConfigurationPoint;
using LordeTro.Reporting.Models;

namespace LordeTro.BannerTransportAgent.Configuration.TransportRuleService
{
    /// <summary>
    /// The agent's duplex client of the configuration point; each call is one operation of the contract.
    /// </summary>
    public class TransportRulesServiceClient : DuplexClientBase<ITransportRulesService>
    {
        public TransportRulesServiceClient(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress)
            : base(callbackInstance, binding, remoteAddress)
        {
        }

        // Abort never fails; under Mono, aborting a client whose channel never opened tries to connect again.
        public new void Abort()
        {
            try
            {
                base.Abort();
            }
            catch (System.Net.Sockets.SocketException)
            {
            }
        }

        public bool Ping()
        {
            return Channel.TestState();
        }

        public bool IsOperational()
        {
            return Channel.IsLicenseValidated();
        }

        public bool JoinNotifications(ClientInfo clientInfo)
        {
            return Channel.Subscribe(clientInfo);
        }

        public void UnregisterForNotifications()
        {
            Channel.Unsubscribe();
        }

        public List<TransportRule> GetRegisteredTransportRules()
        {
            return Channel.GetRules();
        }

        public string GetFile(string fileName, AbsolutePosition position, out RemoteFileParameters parameters, out Stream fileStream)
        {
            RemoteFileInfo file = Channel.DownloadFile(new DownloadRequest { FileName = fileName, ImagePosition = position });
            parameters = file.Parameters;
            fileStream = file.FileByteStream;
            return file.ErrorMessage;
        }

        public void SendReportingList(string agentId, List<MessageRecord> messageRecords)
        {
            Channel.SaveStats(agentId, messageRecords);
        }
    }
}
