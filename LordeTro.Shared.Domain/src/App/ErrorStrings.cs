namespace App
{
    /// <summary>
    /// Error messages of the PowerShell executor.
    /// </summary>
    internal static class ErrorStrings
    {
        internal static string PowerShell_NotConnected => "Not connected to Exchange.";

        internal static string PowerShell_SessionBroken => "The PowerShell session is broken.";

        internal static string PowerShell_CommandNotFound => "The PowerShell command was not found.";

        internal static string PowerShell_ExchangeConnectFail => "Unable to connect to Exchange.";
    }
}
