namespace LordeTro.Shared.Infrastructure
{
    public enum EventSeverity
    {
        Debug = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
        Critical = 4
    }

    public enum VersionCheckStatus
    {
        ConnectionError,
        NoNewUpdates,
        NewerVersionAvailable
    }
}
