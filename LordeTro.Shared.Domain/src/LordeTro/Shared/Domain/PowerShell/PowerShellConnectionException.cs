namespace LordeTro.Shared.Domain.PowerShell
{
    using System;

    /// <summary>
    /// Thrown when a PowerShell command connection fails.
    /// </summary>
    public class PowerShellConnectionException : ApplicationException
    {
        public PowerShellConnectionException(string message) : base(message)
        {
        }
    }
}
