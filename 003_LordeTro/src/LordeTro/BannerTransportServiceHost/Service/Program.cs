using System.ServiceProcess;

namespace LordeTro.BannerTransportServiceHost.Service
{
    /// <summary>
    /// 程序特权类型。
    /// </summary>
    public static class Program
    {
		/// <summary>
		/// 程序入口。
		/// </summary>
        public static void Main()
        {
		    ServiceBase serviceToRun;
		
		    serviceToRun = new LordeTroTransporter();
		
		    // Blocks until the service stops and works only when the service control manager
		    // starts the process.
		    ServiceBase.Run(serviceToRun);
        }
    }
}
