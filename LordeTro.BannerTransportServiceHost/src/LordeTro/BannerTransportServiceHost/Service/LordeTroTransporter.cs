using System.ServiceModel;
using System.ServiceProcess;
using LordeTro.LandeZa.Models;

namespace LordeTro.BannerTransportServiceHost.Service
{
    /// <summary>
    /// The Windows service: while it runs, it hosts the ConfigurationPoint service (TransportRulesService) on the
    /// endpoints of the configuration file.
    /// </summary>
    public sealed class LordeTroTransporter : ServiceBase
    {
        private ServiceHost serviceHost;

        public LordeTroTransporter()
        {
            this.ServiceName = "BannerTransportService";
        }

        protected override void OnStart(string[] args)
        {
            this.serviceHost = new ServiceHost(typeof(TransportRulesService));
            this.serviceHost.Open();
        }

        protected override void OnStop()
        {
            if (this.serviceHost != null)
            {
                this.serviceHost.Close();
                this.serviceHost = null;
            }
        }
    }
}
