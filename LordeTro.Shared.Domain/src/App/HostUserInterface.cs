using System.IO;
using System.Management.Automation.Host;
namespace App
{
    /// <summary>
    /// The user interface of the host in interactive mode: writes what the commands show to the executor's output.
    /// </summary>
    internal sealed class HostUserInterface : PSHostUserInterface
    {
        private readonly ConsoleHostRawUserInterface rawUserInterface = new ConsoleHostRawUserInterface();
        public TextWriter Output { get; set; }
        public override PSHostRawUserInterface RawUI
        {
            get { return this.rawUserInterface; }
        }
        public override void Write(string value)
        {
            if (this.Output != null)
                this.Output.Write(value);
        }
        public override void WriteLine(string value)
        {
            if (this.Output != null)
                this.Output.WriteLine(value);
        }
        public override void WriteErrorLine(string value)
        {
            this.WriteLine(value);
        }
    }
}
