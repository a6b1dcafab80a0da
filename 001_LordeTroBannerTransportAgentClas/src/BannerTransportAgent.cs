using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Routing;
using System;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Diagnostics;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Shared.Infrastructure;
using System.Collections.Generic;
using Microsoft.Exchange.Data.Mime;

namespace LordeTro.BannerTransportAgent.Classes
{
    public sealed partial class BannerTransportAgent : RoutingAgent
    {
        const string inspectedHeaderName = "X-LORDETRO-INSPECTED";
        const string applyRuleHeaderName = "X-LORDETRO-APPLYRULE";
        const string keywordHeaderName = "X-LORDETRO-RKW";
        readonly List<TransportRule> transportRules;

        static bool betaNoticeLogged;

        private readonly SmtpServer smtpServer;

        public BannerTransportAgent(SmtpServer server)
        {
            this.smtpServer = server;
            Logger.WriteToConsole(Globals.LogLevel.Info, "BannerTransportAgent constructor");
            Logger.WriteToFile(Globals.LogLevel.Info, "BannerTransportAgent constructor");
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;
            Globals.OpCo = Shared.Common.Helpers.Config.GetConfigurationAppSetting("CompanyCode", currentPath + @"\BannerTransportAgent.dll.config");
            Globals.DebugMode = Convert.ToBoolean(Shared.Common.Helpers.Config.GetConfigurationAppSetting("DebugMode", currentPath + @"\BannerTransportAgent.dll.config"));
            Globals.LogMode = Convert.ToBoolean(Shared.Common.Helpers.Config.GetConfigurationAppSetting("LogMode", currentPath + @"\BannerTransportAgent.dll.config"));
            try
            {
                Globals.LogSeverity = (EventSeverity)Enum.Parse(typeof(EventSeverity), Shared.Common.Helpers.Config.GetConfigurationAppSetting("LogLevel", currentPath + @"\BannerTransportAgent.dll.config"));
            }
            catch (Exception)
            {
                Globals.LogSeverity = EventSeverity.Informational;
            }

            BetaStatus betaStatus = Globals.BetaStatus;
            switch (betaStatus)
            {
                case BetaStatus.BetaGarrolio:
                    Helper.CreateLogAudit(EventSeverity.Informational, Globals.CurrentVersion, 120, 3002);
                    return;
                case BetaStatus.BetaVALRITO:
                    if (!BannerTransportAgent.betaNoticeLogged)
                    {
                        Helper.CreateLogAudit(EventSeverity.Informational, Globals.CurrentVersion, 120, 3003);
                        BannerTransportAgent.betaNoticeLogged = true;
                    }
                    break;
            }
            transportRules = BannerTransportAgentCache.GetTheCache().GetTransportRules();
            base.OnSubmittedMessage += new SubmittedMessageEventHandler(OnSubmittedMessage);
            base.OnRoutedMessage += new RoutedMessageEventHandler(ProcessQueuedMessage);
            Logger.WriteToFile(Globals.LogLevel.Info, "Transport agent adapter classes registered.");
        }
    }
}
