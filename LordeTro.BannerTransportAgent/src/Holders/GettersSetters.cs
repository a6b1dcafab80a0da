namespace Holders
{
    public static class GettersSetters
    {
        public static string AgentName
        {
            get { return "BannerTransportAgent"; }
        }
    }
}
