using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.Models;
using LordeTro.Shared.Domain.PowerShell;
using Xunit;

namespace Tests.Domain
{
    public class PowerShellExecutorTests
    {
        [Fact]
        public void RunsACommandThroughItsHost()
        {
            RunspaceFactory.RegisterCommand("Get-Greeting", (command, host) =>
            {
                string name = (string)command.Parameters.Single().Value;
                host.UI.WriteLine("greeting " + name);
                return new object[] { "Hello " + name };
            });
            PowerShellExecutor executor = PowerShellExecutor.GetInstance("tests");

            var results = executor.RunCommand("Get-Greeting World");

            Assert.Equal("Hello World", results.Single().BaseObject);
            Assert.Contains("greeting World", executor.Output.ToString());
        }

        [Fact]
        public void RunsACmdletWithItsParametersAndReportsAnUnknownOne()
        {
            RunspaceFactory.RegisterCommand("Get-Echo", (command, host) =>
                command.Parameters.Select(p => p.Name + "=" + p.Value).ToArray());
            PowerShellExecutor executor = PowerShellExecutor.GetInstance("tests");
            var echo = new CmdletCommand("", "Get-Echo", "Get-Echo", ExchangeVersions.ExchangeServer2013);
            echo.Parameters["Identity"].CmdletParameterValue = "box1";

            Assert.Equal("Identity=box1", executor.RunCmdletCommand(echo, false).Single().ToString());
            Assert.Null(executor.Errors);
            Assert.Throws<PowerShellSessionException>(() => executor.RunCmdletCommand(
                new CmdletCommand("", "Get-Missing", "Get-Missing", ExchangeVersions.ExchangeServer2013), false));
            Assert.Throws<PowerShellSessionException>(() => executor.RunCmdletCommand(echo));
        }

        [Fact]
        public void ConnectsAsEachGivenUserAndGivesExchangeOutputAsText()
        {
            var users = new List<string>();
            // The Microsoft Online connect command's name is hidden: the string table's stand-in gives its key.
            RunspaceFactory.RegisterCommand("4222", (command, host) =>
            {
                users.Add(((PSCredential)command.Parameters.First(p => p.Name == "Credential").Value).UserName);
                return null;
            });
            RunspaceFactory.RegisterCommand("New-PSSession", (command, host) => null);
            RunspaceFactory.RegisterCommand("Get-Box", (command, host) => new object[] { "box1", "box2" });
            PowerShellExecutor executor = PowerShellExecutor.GetInstance("connections");

            executor.ConnectMsolService("anna@example.test", "secret");
            executor.ConnectMsolService("anna@example.test", "secret");
            executor.ConnectMsolService("bob@example.test", "secret");
            Assert.Equal(new[] { "anna@example.test", "bob@example.test" }, users);

            executor.ConnectExchangeOnPremise();
            Assert.Equal("box1" + Environment.NewLine + "box2", executor.RunExchangeCommandString("Get-Box"));
        }

        [Fact]
        public void PsObjKeepsMultiValuedProperties()
        {
            var obj = new PsObj(new PSObject(new { Emails = new[] { "a@example.test", "b@example.test" } }));

            Assert.Equal("a@example.test,b@example.test", obj["Emails"]);
        }
    }
}
