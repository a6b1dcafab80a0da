/*
 * Registers the process as a Windows service when the assembly runs through the installer tooling,
 * which finds this class by its RunInstaller attribute. The constructor adds a process installer
 * and a service installer to Installers, and once installation commits the service starts at once.
 */
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;


namespace LordeTro.BannerTransportServiceHost.Service
{
    /// <summary>
    /// 添加程序集安装程序。
    /// </summary>
    [RunInstaller(true)]
    public sealed class ProjectInstaller : global::System.Configuration.Install.Installer
    {
        private global::System.ComponentModel.IContainer components;

        public global::System.ServiceProcess.ServiceProcessInstaller serviceProcessInstallerLordeTro;

        public global::System.ServiceProcess.ServiceInstaller serviceInstallerLordeTro;

        /// <summary>
        /// 构造方法。
        /// </summary>
        public ProjectInstaller()
        {
            this.InitializeComponent();
        }

        protected override void OnCommitted(IDictionary savedState)
        {
            // This name must match the ServiceName set in InitializeComponent, or Start cannot
            // find the service.
            using (ServiceController serviceController = new ServiceController("BannerTransportService"))
            {
                serviceController.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) 
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.serviceProcessInstallerLordeTro = new global::System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstallerLordeTro = new global::System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstallerLordeTro
            // 
            this.serviceProcessInstallerLordeTro.Account = global::System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstallerLordeTro.Password = null;
            this.serviceProcessInstallerLordeTro.Username = null;
            // 
            // serviceInstallerLordeTro
            // 
            this.serviceInstallerLordeTro.Description = "Banner Transport Service for sending Notifications or Email.";
            this.serviceInstallerLordeTro.ServiceName = "BannerTransportService";
            this.serviceInstallerLordeTro.DisplayName = "BannerTransportService";
            this.serviceInstallerLordeTro.StartType = global::System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new global::System.Configuration.Install.Installer[] {
            this.serviceProcessInstallerLordeTro,
            this.serviceInstallerLordeTro});
        }
    }
}
