using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.FileIo;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgent.Common.Models.Security;
using LordeTro.LandeZa.Interfaces;
using LordeTro.Shared.Infrastructure.Models;
using Xunit;

namespace Tests.Service
{
    [Collection("Service")]
    public sealed class ServiceTests
    {
        private readonly ServiceHost host;

        public ServiceTests(ServiceHost host)
        {
            this.host = host;
        }

        [Fact]
        public void LicenceActivationIsRefusedAndSubscribersAreNotified()
        {
            // Two sessions subscribe (the first of them twice): each is called back once for each of the two licence changes.
            Callback callback = new Callback(), second = new Callback();
            ITransportRulesService client = ServiceHost.Connect(callback);
            Assert.True(client.Subscribe(new ClientInfo()));
            Assert.True(client.Subscribe(new ClientInfo()));
            ITransportRulesService other = ServiceHost.Connect(second);
            Assert.True(other.Subscribe(new ClientInfo()));
            Assert.True(client.TestState());

            LicenseInfo licence = client.ReplaceLicenseV2("LICENCE-CODE");
            Assert.Equal(LicenseInfo.Status.Invalid, licence.State);
            Assert.False(client.ReplaceLicense("LICENCE-CODE"));
            Assert.False(client.IsLicenseValidated());
            Assert.Equal(LicenseInfo.Status.Invalid, client.GetLicenseInfo().State);
            Assert.NotEmpty(client.GetMachineCode());
            for (int i = 0; i < 50 && (callback.Received.Count < 2 || second.Received.Count < 2); i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
            var twice = new List<NotificationType> { NotificationType.All, NotificationType.All };
            Assert.Equal(twice, callback.Received);
            Assert.Equal(twice, second.Received);

            // Once the first has unsubscribed (its channel still open), a further change calls back the second only.
            Assert.True(client.Unsubscribe());
            Assert.False(other.ReplaceLicense("LICENCE-CODE"));
            for (int i = 0; i < 50 && second.Received.Count < 3; i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
            Assert.Equal(twice, callback.Received);
            Assert.Equal(3, second.Received.Count);
        }

        [Fact]
        public void ConfigurationIsSavedAndSurvivesARestart()
        {
            ITransportRulesService client = ServiceHost.Connect(new Callback());
            ConfigurationPointData data = client.GetConfigurationPointData(true, true);
            data.Global.BannerImageLimits.MaxFileSize = 12345;
            data.Analytics.FetchInterval = 7;
            client.SetConfigurationPointData(data);
            SecurityConfiguration security = data.Security;
            security.Groups.Add(new SecurityGroup("Auditors"));
            client.SetSecurityConfiguration(security);

            host.Stop();
            host.Start();
            client = ServiceHost.Connect(new Callback());
            data = client.GetConfigurationPointData(false, true);
            Assert.Equal(12345, data.Global.BannerImageLimits.MaxFileSize);
            Assert.Equal(7, client.GetAnalyticsFetchInterval());
            Assert.Contains(data.Security.Groups, g => g.Name == "Auditors");
            Assert.Contains(Permission.ModifyRules, client.GetCurrentUserPermissions());
        }

        [Fact]
        public void WithoutALicenceRulesBannersStatsAndAgentsAreWithheld()
        {
            ITransportRulesService client = ServiceHost.Connect(new Callback());
            client.Subscribe(new ClientInfo());
            client.CreateRule(Tests.Agent.AgentFixture.Rule("Offers", TransportRuleParameter.SUBJECT_KEYWORDS, "offer"));
            Assert.Empty(client.GetRules());
            Assert.DoesNotContain("Offers", File.ReadAllText(Path.Combine(ServiceHost.DataDir, "TransportRules.xml")));

            var upload = new RemoteFileInfo { FileByteStream = new MemoryStream(new byte[] { 1, 2, 3 }) };
            upload.Parameters.FileName = "banner.png";
            Assert.Null(client.UploadFile(upload).ErrorMessage);
            Assert.False(File.Exists(Path.Combine(ServiceHost.DataDir, "banner.png")));

            Assert.Empty(client.GetCampaignStats());
            Assert.Empty(client.GetConnectedAgents());
        }

        [Fact]
        public void CallersOutsideTheSecurityGroupsAreRefused()
        {
            ITransportRulesService client = ServiceHost.Connect(new Callback());
            client.SetSecurityConfiguration(new SecurityConfiguration { Groups = new List<SecurityGroup>() });
            try
            {
                Assert.Throws<FaultException<ExceptionDetail>>(() => client.GetRules());
                Assert.Empty(client.GetCurrentUserPermissions());
            }
            finally
            {
                host.Stop();
                File.Delete(Path.Combine(ServiceHost.DataDir, "ConfigurationPointData.xml"));
                host.Start();
            }
        }
    
        [Fact]
        public void AStatisticsFetchThatFailsLeavesTheServiceRunning()
        {
            // The fetch that the first call starts reads the rules: an empty rules file makes it fail.
            string rules = Path.Combine(ServiceHost.DataDir, "TransportRules.xml");
            host.Stop();
            File.WriteAllText(rules, string.Empty);
            try
            {
                host.Start();
                Assert.NotEmpty(ServiceHost.Connect(new Callback()).GetCurrentUserPermissions());
            }
            finally
            {
                host.Stop();
                File.Delete(rules);
                host.Start();
            }
        }

        [Fact]
        public void TheAgentExampleJoinsTheServiceAndWithoutALicenceLeavesTheMessageAsItWas()
        {
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "LordeTro.BannerTransportAgent", "example", "bin", "Debug"));
            string input = Path.GetTempFileName(), output = input + ".out";
            string eml = "From: a@sender.example\r\nTo: b@x.example\r\nSubject: Special offer\r\nContent-Type: text/html; charset=utf-8\r\n\r\n<p>Hi</p>\r\n";
            File.WriteAllText(input, eml);
            var info = new ProcessStartInfo("mono", "BannerTransportAgentExample.exe " + input + " " + output + " sender.example") { WorkingDirectory = dir, UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process example = Process.Start(info);
            example.WaitForExit();
            Assert.Equal(0, example.ExitCode);
            Assert.Contains("<p>Hi</p>", File.ReadAllText(output));
            Assert.DoesNotContain("img", File.ReadAllText(output));
            Assert.Contains("New Agent has subscribed", File.ReadAllText(Path.Combine(ServiceHost.DataDir, "ServiceLog.log")));
        }
    }
}
