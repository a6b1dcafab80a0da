/*
 * Lets InstallUtil register the snap-ins in this assembly with MMC, through RunInstaller and the
 * SnapInInstaller base class.
 */
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace LordeTro.BannerTransportAgentMMC.CustomControls
{
    [RunInstaller(true)]
    public sealed class InstallUtilSupport : SnapInInstaller
    {
        public InstallUtilSupport()
        {
        }
    }
}
