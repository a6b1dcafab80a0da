/*
 * Data holder for one licensed module: name, settings file, validation key and trial code.
 */
namespace LordeTro.Shared.Infrastructure.Models
{
	public sealed class LicenseModule
	{
		public LicenseModule()
		{
		}

		public string Name { get; set; }

		public string ServiceSettingsFile { get; set; }
		public string ValidationKey { get; set; }
		public string TrialCode { get; set; }
	}
}
