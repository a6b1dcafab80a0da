using System.Management.Automation.Host;
namespace App
{
    /// <summary>
    /// The user interface of the host in log-only mode: shows nothing.
    /// </summary>
    internal sealed class NullHostUserInterface : PSHostUserInterface
    {
        public override PSHostRawUserInterface RawUI
        {
            get { return null; }
        }
        public override void Write(string value)
        {
        }
        public override void WriteLine(string value)
        {
        }
        public override void WriteErrorLine(string value)
        {
        }
    }
}
