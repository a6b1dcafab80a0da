namespace LordeTro.Shared.Domain.PowerShell
{
    using System.Management.Automation;

    public static class PowerShellExtensions
    {
        /// <summary>
        /// Gets the value of a property of a PowerShell object, or null when it has none.
        /// </summary>
        public static object WithProperty(this PSObject psObject, string propertyName)
        {
            PSMemberInfo member = psObject == null ? null : psObject.Members[propertyName];
            return member == null ? null : member.Value;
        }

        public static string ToStringDefaultEmpty(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
