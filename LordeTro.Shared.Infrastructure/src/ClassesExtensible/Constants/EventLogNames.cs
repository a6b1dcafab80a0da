namespace ClassesExtensible.Constants
{
    public static class EventLogApplicationName
    {
        public const string UBManager = "UBManager";
    }

    public static class EventLogSource
    {
        public const string UBManagerService = "UBManagerService";
    }
}
