namespace LordeTro.Shared.Domain.PowerShell
{
    /// <summary>
    /// Gives the PowerShell executors by runspace instance name.
    /// </summary>
    public static class ScriptEngine
    {
        public const string DefaultPowerShellRunspaceInstance = "default";

        public static PowerShellExecutor PowerShell(string instanceName)
        {
            return PowerShellExecutor.GetInstance(instanceName);
        }
    }
}
