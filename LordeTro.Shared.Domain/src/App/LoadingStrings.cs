namespace App
{
    /// <summary>
    /// Progress messages of the PowerShell executor.
    /// </summary>
    internal static class LoadingStrings
    {
        internal static string CreateLoadingRunspace => "Creating the PowerShell runspace...";
    }
}
