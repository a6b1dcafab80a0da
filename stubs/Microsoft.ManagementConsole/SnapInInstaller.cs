// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole): the installer that registers a snap-in with MMC; here it registers nothing.
using System.Configuration.Install;

namespace Microsoft.ManagementConsole
{
    public class SnapInInstaller : Installer
    {
    }
}
