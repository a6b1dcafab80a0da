using System.ServiceProcess;

namespace LordeTro.BannerTransportServiceHost.Service
{
    /// <summary>
    /// 程序入口类。
    /// </summary>
    public static class Program
    {
		/// <summary>
		/// 程序入口。
		/// </summary>
        public static void Main()
        {
		    // Blocks until the service stops and works only when the service control manager
		    // starts the process.
		    ServiceBase.Run(new LordeTroTransporter());
        }
    }
}
