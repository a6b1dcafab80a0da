namespace LordeTro.Shared.Domain.PowerShell
{
    using System;

    /// <summary>
    /// Thrown when a PowerShell command session is not connected or is broken.
    /// </summary>
    public class PowerShellSessionException : ApplicationException
    {
        public PowerShellSessionException(string message) : base(message)
        {
        }
    }
}
