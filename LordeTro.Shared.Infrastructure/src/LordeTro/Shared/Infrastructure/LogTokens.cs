namespace LordeTro.Shared.Infrastructure
{
    public static class LogTokens
    {
        public const string DownloadVersionError = "DownloadVersionError";
    }

    public static class AppController
    {
        public static Logger Logger
        {
            get { return Logger.Instance; }
        }
    }
}
