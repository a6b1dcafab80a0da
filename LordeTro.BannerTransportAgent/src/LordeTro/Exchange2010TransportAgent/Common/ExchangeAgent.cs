namespace LordeTro.Exchange2010TransportAgent.Common
{
    /// <summary>
    /// Log sources of the agent.
    /// </summary>
    public static class ExchangeAgent
    {
        public static class Common
        {
            public const string ConfigurationPointProxy = "ConfigurationPointProxy";
        }
    }
}
