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
        public void PsObjKeepsMultiValuedProperties()
        {
            var obj = new PsObj(new PSObject(new { Emails = new[] { "a@example.test", "b@example.test" } }));

            Assert.Equal("a@example.test,b@example.test", obj["Emails"]);
        }
    }
}
