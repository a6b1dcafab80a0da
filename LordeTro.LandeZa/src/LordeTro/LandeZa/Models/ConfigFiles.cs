namespace LordeTro.LandeZa.Models
{
    /// <summary>
    /// The names of the configuration store's files in the service's data folder.
    /// </summary>
    public static class ConfigFiles
    {
        public const string TransportRuleFile = "TransportRules.xml";

        public const string TransportRuleSchema = "TransportRules.xsd";

        public const string ConfigDataFile = "ConfigurationPointData.xml";
    }
}
