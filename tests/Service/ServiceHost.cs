// Starts the service host (part 003) as the README does, under mono-service, and connects duplex clients to it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Interfaces;
using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.LandeZa.Interfaces;
using Xunit;

namespace Tests.Service
{
    public sealed class ServiceHost : IDisposable
    {
        public static readonly string DataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "UB-Tech", "BannerTransportService");
        private static readonly string HostDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "LordeTro.BannerTransportServiceHost", "bin", "Debug"));
        private Process process;

        public ServiceHost()
        {
            if (Directory.Exists(DataDir))
                Directory.Delete(DataDir, true);
            Start();
        }

        public void Start()
        {
            string lockFile = Path.Combine(Path.GetTempPath(), "lordetro-service.lock");
            File.Delete(lockFile);
            var info = new ProcessStartInfo("mono-service", "--no-daemon -l:" + lockFile + " LordeTro.BannerTransportServiceHost.exe")
            {
                WorkingDirectory = HostDir,
                UseShellExecute = false,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(info);
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", 8733).Close();
                    AwaitStatsFetch();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new TimeoutException("The service host did not start.");
        }

        // The service's first call starts a fetch of the statistics that notifies every subscriber when it ends:
        // waiting for it here keeps that notification out of the tests.
        private static void AwaitStatsFetch()
        {
            var probe = new Callback();
            ITransportRulesService client = Connect(probe);
            client.Subscribe(new ClientInfo());
            for (int i = 0; i < 50 && probe.Received.Count == 0; i++)
                Thread.Sleep(100);
            client.Unsubscribe();
        }

        public void Stop()
        {
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
        }

        public static ITransportRulesService Connect(ITransportRulesCallback callback)
        {
            var binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            var factory = new DuplexChannelFactory<ITransportRulesService>(new InstanceContext(callback), binding, "net.tcp://127.0.0.1:8733/ConfigurationPoint");
            return factory.CreateChannel();
        }
    }

    public sealed class Callback : ITransportRulesCallback
    {
        public readonly List<NotificationType> Received = new List<NotificationType>();

        public void NotifyUpdate(NotificationType notificationType)
        {
            lock (Received)
                Received.Add(notificationType);
        }
    }

    [CollectionDefinition("Service")]
    public sealed class ServiceCollection : ICollectionFixture<ServiceHost>
    {
    }
}
