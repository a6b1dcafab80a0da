using System.Collections.Generic;
using System.Threading;
using LordeTro.BannerTransportAgent.Common.Models.Rules;

namespace LordeTro.BannerTransportAgent.Classes
{
    /// <summary>
    /// The rules of all agents of the process, loaded from the configuration point and reloaded in place when it
    /// notifies a change.
    /// </summary>
    public sealed class BannerTransportAgentCache
    {
        private static readonly object lockObj = new object();
        private static BannerTransportAgentCache theCache;
        private readonly List<TransportRule> transportRules = new List<TransportRule>();

        private BannerTransportAgentCache()
        {
            ConfigurationPointProxy.Instance.SetNotificationDelegate(() => ThreadPool.QueueUserWorkItem(state => Refresh()));
            Refresh();
        }

        public static BannerTransportAgentCache GetTheCache()
        {
            lock (lockObj)
            {
                if (theCache == null)
                    theCache = new BannerTransportAgentCache();
                return theCache;
            }
        }

        public List<TransportRule> GetTransportRules()
        {
            return transportRules;
        }

        /// <summary>
        /// Loads the rules again; the rules held stay when the configuration point can't be reached.
        /// </summary>
        public void Refresh()
        {
            IEnumerable<TransportRule> rules = ConfigurationPointProxy.Instance.GetTransportRules();
            if (rules == null)
                return;
            lock (transportRules)
            {
                transportRules.Clear();
                transportRules.AddRange(rules);
            }
        }
    }
}
