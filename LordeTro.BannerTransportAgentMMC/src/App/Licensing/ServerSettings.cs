using LordeTro.BannerTransportAgentMMC.Properties;

namespace App.Licensing
{
    /// <summary>
    /// The server that runs the ConfigurationPoint service, kept in the user's settings (EndPointName, EndPointPort).
    /// </summary>
    internal sealed class ServerSettings
    {
        private static readonly ServerSettings instance = new ServerSettings();

        internal static ServerSettings Instance
        {
            get { return instance; }
        }

        internal string ServerName { get; set; }

        internal string Port { get; set; }

        internal void Load()
        {
            ServerName = Settings.Default.EndPointName;
            Port = Settings.Default.EndPointPort;
        }

        internal void Save()
        {
            Settings.Default.EndPointName = ServerName;
            Settings.Default.EndPointPort = Port;
            Settings.Default.Save();
        }

        /// <summary>The service's net.tcp address on a server and port.</summary>
        internal static string BuildAddress(string serverName, string port)
        {
            return string.Format("net.tcp://{0}:{1}/ConfigurationPoint", serverName, port);
        }
    }
}
