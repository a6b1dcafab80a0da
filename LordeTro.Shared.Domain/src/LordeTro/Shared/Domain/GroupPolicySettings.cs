namespace LordeTro.Shared.Domain
{
	public enum GroupPolicySettings
	{
		/// <summary>Forcibly disable this policy option, and lock out users from modifying it</summary>
		Disabled = 0,
		/// <summary>Forcibly enable this policy option, and lock out users from modifying it</summary>
		Enabled = 1,
		/// <summary>Allow users to select this policy option in the UI</summary>
		NotConfigured = 2,
		/// <summary>The product is not licensed for group policies</summary>
		NotLicensed = 3,
	}
}
