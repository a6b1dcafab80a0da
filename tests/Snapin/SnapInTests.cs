using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LordeTro.BannerTransportAgentMMC;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using SnapInExample;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgent.Common.Models.Security;
using LordeTro.BannerTransportAgentMMC.Forms;
using LordeTro.LandeZa.Interfaces;
using Tests.Service;
using Xunit;

namespace Tests.Snapin
{
    [Collection("Service")]
    public sealed class SnapInTests
    {
        public SnapInTests(ServiceHost host)
        {
        }

        /// <summary>Runs handle on the next modal dialog, from inside its modal loop.</summary>
        private static void OnDialog(Action<Form> handle)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                handle(dialog);
            };
            timer.Start();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>The snap-in as MMC starts it, with no server saved, then connected through its login dialog.</summary>
        private static SnapIn Connect()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(BannerTransportAgentMmc).Assembly
                .GetType("LordeTro.BannerTransportAgentMMC.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["EndPointName"] = settings["EndPointPort"] = "";
            settings.Save();
            var snapIn = new BannerTransportAgentMmc();
            SnapInHost.Initialize(snapIn);
            OnDialog(login => Field<Button>(login, "okButton").PerformClick());
            SnapInHost.RunAction(snapIn.RootNode, (SyncAction)snapIn.RootNode.ActionsPaneItems[0]);
            return snapIn;
        }

        private static FormView OpenRules(SnapIn snapIn)
        {
            var window = new ConsoleWindow(snapIn);
            window.Open(snapIn.RootNode.Children.Single());
            return window.View;
        }

        /// <summary>Runs the view's action at index (0 new rule, 1 refresh, 3 connections, 4 permissions, 5 global settings).</summary>
        private static void Run(FormView view, int index)
        {
            SnapInHost.RunAction(view, (SyncAction)view.ActionsPaneItems[index], false);
        }

        [Fact]
        public void TheSnapInConnectsThroughItsLoginAndWithoutALicenceListsNoRules()
        {
            SnapIn snapIn = Connect();
            Assert.Equal("RulesScopeNode", snapIn.RootNode.Children.Single().GetType().Name);
            FormView view = OpenRules(snapIn);
            Assert.Equal("RulesSelectionFormView", view.GetType().Name);
            Assert.Empty(Field<ListView>(view.Control, "RuleListView").Items);
        }

        [Fact]
        public void TheRulesViewShowsZeroStatisticsForARuleWithoutAny()
        {
            FormView view = OpenRules(Connect());
            var item = new ListViewItem(new string[11]) { Tag = new TransportRule() };
            Field<ListView>(view.Control, "RuleListView").Items.Add(item);
            view.GetType().GetMethod("OnRefreshStats", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
            Assert.All(new[] { 8, 9, 10 }, i => Assert.Equal(0, int.Parse(item.SubItems[i].Text, NumberStyles.AllowThousands)));
        }

        [Fact]
        public void TheLoginDialogRefusesAPortOutOfRange()
        {
            SnapIn snapIn = Connect();
            string message = null;
            bool stayedOpen = false;
            OnDialog(login =>
            {
                Field<TextBox>(login, "portTextBox").Text = "70000";
                OnDialog(box => { message = box.Text; box.Close(); });
                Field<Button>(login, "okButton").PerformClick();
                stayedOpen = login.Visible;
                login.Close();
            });
            SnapInHost.RunAction(snapIn.RootNode, (SyncAction)snapIn.RootNode.ActionsPaneItems[0]);
            Assert.NotNull(message);
            Assert.True(stayedOpen);
        }

        [Fact]
        public void TheGlobalSettingsDialogShowsTheServiceDataAndSavesIt()
        {
            FormView view = OpenRules(Connect());
            ITransportRulesService service = ServiceHost.Connect(new Callback());
            int maxFileSize = -1;
            OnDialog(dialog =>
            {
                var settings = (GlobalConfigForm)dialog;
                maxFileSize = settings.ConfigData.Global.BannerImageLimits.MaxFileSize;
                settings.ConfigData.Analytics.FetchInterval = 9;
                Field<Button>(settings, "ok").PerformClick();
            });
            Run(view, 5);
            Assert.Equal(service.GetConfigurationPointData(false, false).Global.BannerImageLimits.MaxFileSize, maxFileSize);
            Assert.Equal(9, service.GetAnalyticsFetchInterval());
        }

        [Fact]
        public void ThePermissionsDialogShowsTheServiceGroupsAndSavesThem()
        {
            FormView view = OpenRules(Connect());
            ITransportRulesService service = ServiceHost.Connect(new Callback());
            int groups = service.GetConfigurationPointData(false, true).Security.Groups.Count;
            int shownGroups = -1;
            OnDialog(dialog =>
            {
                var permissions = (PermissionsForm)dialog;
                shownGroups = permissions.SecurityConfig.Groups.Count;
                permissions.SecurityConfig.Groups.Add(new SecurityGroup("Editors"));
                Field<Button>(permissions, "okButton").PerformClick();
            });
            Run(view, 4);
            Assert.Equal(groups, shownGroups);
            Assert.Contains(service.GetConfigurationPointData(false, true).Security.Groups, g => g.Name == "Editors");
        }

        [Fact]
        public void TheConnectionsDialogListsNoAgentsWithoutALicence()
        {
            FormView view = OpenRules(Connect());
            int agents = -1;
            OnDialog(dialog =>
            {
                agents = Field<ListView>(dialog, "lvInfo").Items.Count;
                dialog.Close();
            });
            Run(view, 3);
            Assert.Equal(0, agents);
        }
    }
}
