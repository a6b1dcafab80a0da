/*
 * Holds a product's version, name, edition, license modules and related settings, and checks a
 * remote URL for the latest version. CheckForUpdates downloads a version string and compares it
 * with Version to fill a ProductUpdateStatus. GetAnalyticsEnabledUrl builds a link from a base
 * URL, the edition and the version. Update replaces the edition that GetAnalyticsEnabledUrl reads
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net;
using App.AssemblyLoading;
using LordeTro.Shared.Helpers;
using LordeTro.Shared.Infrastructure.Interfaces;

namespace LordeTro.Shared.Infrastructure.Models
{
	public sealed class ProductInfo
	{
		public const string LicenseServiceServer = "licensing.vendor.example";
		public const string LicenseServiceUrl = "https://licensing.vendor.example/Service.asmx";

		private readonly string versionCheckUrl;
		private Version version;
		private string name;
		private string edition;
		private IEnumerable<LicenseModule> licenseModules;
		private string groupPolicyRegPrefix;
		private string productWebPage;

		public ProductInfo(System.Version version,
                                string name,
                                string versionCheckUrl,
                                string edition,
                                IEnumerable<LicenseModule> licenseModules,
                                string groupPolicyRegPrefix,
                                string productWebPage = "http://www.vendor.example")
		{
			Version = version;
			Name = name;
			this.versionCheckUrl = versionCheckUrl;
			Edition = edition;
			LicenseModules = licenseModules;
			GroupPolicyRegPrefix = groupPolicyRegPrefix;
			ProductWebPage = productWebPage;
		}

		public Version Version
		{
			get { return version; }
			private set { version = value; }
		}

		public string Name
		{
			get { return name; }
			private set { name = value; }
		}

		public string Edition
		{
			get { return edition; }
			private set { edition = value; }
		}

		public IEnumerable<LicenseModule> LicenseModules
		{
			get { return licenseModules; }
			private set { licenseModules = value; }
		}

		public string GroupPolicyRegPrefix
		{
			get { return groupPolicyRegPrefix; }
			private set { groupPolicyRegPrefix = value; }
		}

		public string ProductWebPage
		{
			get { return productWebPage; }
			private set { productWebPage = value; }
		}

		public ProductUpdateStatus CheckForUpdates()
		{
			// Starts as ConnectionError, so a failed download, an empty reply or an unparsable
			// version string all return this status.
			var status = new ProductUpdateStatus {SupplementaryInfo = {Status = VersionCheckStatus.ConnectionError}};
			try
			{
				var client = new WebClient();
				string versionText = client.DownloadString(versionCheckUrl);
				if (!string.IsNullOrEmpty(versionText))
				{
					status.AvailableVersion = new Version(versionText);
					status.SupplementaryInfo.Message = string.Empty;
					status.SupplementaryInfo.Status =
						status.AvailableVersion == Version
							? VersionCheckStatus.NoNewUpdates
							: VersionCheckStatus.NewerVersionAvailable;
				}
			}
			catch (System.SystemException e)
			{
				// WebException and the parse errors from new Version derive from SystemException,
				// so they land here and leave AvailableVersion unset.
				Logger.LogException(Logger.LogNames.Technical, e, LogTokens.DownloadVersionError, EventSeverity.Error);
			}
			return status;
		}

		public void Update(string edition)
		{
			this.edition = edition;
		}

		public string GetAnalyticsEnabledUrl(string url)
		{
			// The product ID is Edition with one packed string removed, so Edition must not be
			// null here.
			string productID = Edition.Replace(PackedStrings.ReadString(32), "");
			return string.Format(PackedStrings.ReadString(35), url, productID, Version);
		}
	}
}
