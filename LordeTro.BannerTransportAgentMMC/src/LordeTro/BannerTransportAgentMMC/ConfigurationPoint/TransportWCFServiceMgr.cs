using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using App.Licensing;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Shared.Infrastructure;
using LordeTro.Shared.Infrastructure.Models;

namespace LordeTro.BannerTransportAgentMMC.ConfigurationPoint
{
    /// <summary>
    /// The snap-in's one connection to the ConfigurationPoint service. Methods that change something return
    /// string.Empty on success, otherwise the error text; readers return null (or an error string) on failure.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
    public sealed class TransportWCFServiceMgr : ITransportRulesServiceCallback
    {
        private static readonly TransportWCFServiceMgr _instance = new TransportWCFServiceMgr();
        private readonly object _sync = new object();
        private TransportRulesServiceClient _client;

        /// <summary>Raised when the service calls back with NotifyUpdate.</summary>
        public static event Action<NotificationType> OnNotification;

        public static TransportWCFServiceMgr Instance
        {
            get { return _instance; }
        }

        /// <summary>True when the channel to the service is open, opening it if needed.</summary>
        public static bool IsConnOpen()
        {
            return _instance.Client != null;
        }

        /// <summary>
        /// The service address: MailAddressHelper.EndPointAddress when it is an absolute URI, else one built
        /// from the server settings.
        /// </summary>
        internal static string ServiceAddress
        {
            get
            {
                Uri uri;
                if (Uri.TryCreate(MailAddressHelper.EndPointAddress, UriKind.Absolute, out uri) && uri.Scheme == Uri.UriSchemeNetTcp)
                {
                    return uri.ToString();
                }
                if (string.IsNullOrEmpty(ServerSettings.Instance.ServerName) || string.IsNullOrEmpty(ServerSettings.Instance.Port))
                {
                    return null;
                }
                return ServerSettings.BuildAddress(ServerSettings.Instance.ServerName, ServerSettings.Instance.Port);
            }
        }

        /// <summary>Drops the channel, so that the next call connects to the current address.</summary>
        public void Reset()
        {
            lock (_sync)
            {
                if (_client != null)
                {
                    try
                    {
                        if (_client.State == CommunicationState.Opened)
                        {
                            _client.Unsubscribe();
                            // Unsubscribed, nothing is left to close gracefully: Mono's WCF would wait its whole
                            // close timeout on this duplex session.
                            _client.Abort();
                        }
                        else
                        {
                            _client.Abort();
                        }
                    }
                    catch (Exception)
                    {
                        _client.Abort();
                    }
                    _client = null;
                }
            }
        }

        private TransportRulesServiceClient Client
        {
            get
            {
                lock (_sync)
                {
                    if (_client != null && _client.State == CommunicationState.Opened)
                    {
                        return _client;
                    }
                    if (_client != null)
                    {
                        _client.Abort();
                        _client = null;
                    }
                    string address = ServiceAddress;
                    if (address == null)
                    {
                        return null;
                    }
                    var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
                    binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                    binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                    binding.OpenTimeout = TimeSpan.FromSeconds(5);
                    var client = new TransportRulesServiceClient(new InstanceContext(this), binding, new EndpointAddress(address));
                    try
                    {
                        client.Open();
                        client.Subscribe(new ClientInfo
                        {
                            HostName = Environment.MachineName,
                            UserName = Environment.UserName,
                            Version = Assembly.GetExecutingAssembly().GetName().Version
                        });
                        _client = client;
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.WriteException(ex, address);
                        client.Abort();
                    }
                    return _client;
                }
            }
        }

        public void NotifyUpdate(NotificationType notificationType)
        {
            var handler = OnNotification;
            if (handler != null)
            {
                handler(notificationType);
            }
        }

        private string Run(System.Action call)
        {
            try
            {
                var client = Client;
                if (client == null)
                {
                    return Properties.Resources.ServiceUnavailable_Message;
                }
                call();
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public LicenseInfo GetLicenseInfoEx()
        {
            var client = Client;
            return client == null ? null : client.GetLicenseInfo();
        }

        public IEnumerable<TransportRule> GetTransportRules()
        {
            try
            {
                var client = Client;
                return client == null ? null : client.GetRules();
            }
            catch (FaultException ex)
            {
                Logger.Instance.WriteException(ex, "GetRules");
                return null;
            }
        }

        /// <summary>True when a client (an agent or this console) is subscribed to the service.</summary>
        public bool HasBTSExchangeSink()
        {
            var client = Client;
            return client != null && client.TestState();
        }

        public TransportRule GetTransportRuleByName(string name)
        {
            var client = Client;
            return client == null ? null : client.GetRule(name);
        }

        /// <summary>Updates the rule when the service holds its id, else creates it.</summary>
        public string UpdateTransportRule(TransportRule rule, bool createIfMissing)
        {
            return Run(() =>
            {
                bool exists = rule.Id != Guid.Empty && _client.GetRules().Any(r => r.Id == rule.Id);
                if (exists || !createIfMissing)
                {
                    _client.UpdateRule(rule);
                }
                else
                {
                    _client.CreateRule(rule);
                }
            });
        }

        public string DeleteTransportRules(Guid ruleId)
        {
            return Run(() => _client.RemoveRule(ruleId));
        }

        public string DeleteTransportRules(List<Guid> ruleIds)
        {
            return Run(() => _client.RemoveRules(ruleIds));
        }

        public string EnableTransportRule(Guid ruleId, bool enable)
        {
            return Run(() => _client.ChangeState(ruleId, enable));
        }

        public string EnableTransportRule(List<Guid> ruleIds, bool enable)
        {
            return Run(() => _client.ChangeStateRules(ruleIds, enable));
        }

        public string EnableTransportRules(Guid ruleId, bool enable)
        {
            return EnableTransportRule(ruleId, enable);
        }

        public string EnableTransportRules(List<Guid> ruleIds, bool enable)
        {
            return EnableTransportRule(ruleIds, enable);
        }

        public string ChangeTransportRulesPriority(List<Guid> ruleIds, bool increase)
        {
            return Run(() => _client.ChangePriorityRules(ruleIds, increase));
        }

        public IEnumerable<ClientInfo> GetConnectionsInfo()
        {
            var client = Client;
            return client == null ? null : client.GetConnectedAgents();
        }

        public string ResetLicense()
        {
            return Run(() => _client.RemoveLicense());
        }

        /// <summary>The security configuration, or the error text.</summary>
        public object GetSecurityConfiguration()
        {
            object result = GetConfigurationInfo(false, true);
            var data = result as ConfigurationPointData;
            return data == null ? result : data.Security;
        }

        public string UpdateSecurityConfiguration(SecurityConfiguration securityConfiguration)
        {
            return Run(() => _client.SetSecurityConfiguration(securityConfiguration));
        }

        /// <summary>The configuration point data, or the error text.</summary>
        public object GetConfigurationInfo()
        {
            return GetConfigurationInfo(false, false);
        }

        private object GetConfigurationInfo(bool includeRules, bool includeSecurity)
        {
            try
            {
                var client = Client;
                if (client == null)
                {
                    return Properties.Resources.ServiceUnavailable_Message;
                }
                return (object)client.GetConfigurationPointData(includeRules, includeSecurity) ?? Properties.Resources.Service_GenericCommonActionFailed;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string UpdateConfigurationInfo(ConfigurationPointData configurationPointData)
        {
            return Run(() => _client.SetConfigurationPointData(configurationPointData));
        }

        /// <summary>Activates the licence with the key; null when the service cannot be reached.</summary>
        public LicenseInfo ActivateLicense(string key)
        {
            var client = Client;
            return client == null ? null : client.ReplaceLicenseV2(key);
        }

        /// <summary>Downloads a banner image; null when the service cannot be reached.</summary>
        public RemoteFileInfo DownloadFile(string fileName, AbsolutePosition position)
        {
            var client = Client;
            return client == null ? null : client.DownloadFile(new DownloadRequest(fileName, position));
        }

        public string GetMachineCode()
        {
            var client = Client;
            return client == null ? string.Empty : client.GetMachineCode();
        }

        /// <summary>Uploads a file; the result is the service's error text, or empty.</summary>
        public string UploadFile(RemoteFileInfo file)
        {
            string error = null;
            string result = Run(() => error = _client.UploadFile(file).ErrorMessage);
            return string.IsNullOrEmpty(result) ? (error ?? string.Empty) : result;
        }

        /// <summary>The statistics of the campaigns.</summary>
        public IEnumerable<CampaignStats> GetCampaignStatsWithClicks(List<Guid> campaignIds)
        {
            try
            {
                var client = Client;
                return client == null ? null : client.GetCampaignStatsWithClicks(campaignIds);
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, "GetCampaignStatsWithClicks");
                return null;
            }
        }

        /// <summary>The statistics of each rule, keyed by the rule's id in CampaignId.</summary>
        public IEnumerable<CampaignStats> GetCampaignStats()
        {
            try
            {
                var client = Client;
                return client == null ? null : client.GetRuleStatsWithClicks();
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteException(ex, "GetRuleStatsWithClicks");
                return null;
            }
        }
    }
}
