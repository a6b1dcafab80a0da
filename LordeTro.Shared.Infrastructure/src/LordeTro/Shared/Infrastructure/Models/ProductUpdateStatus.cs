using System;

namespace LordeTro.Shared.Infrastructure.Models
{
    public sealed class ProductUpdateStatus
    {
        public ProductUpdateStatus()
        {
            SupplementaryInfo = new VersionCheckInfo();
        }

        public Version AvailableVersion { get; set; }
        public VersionCheckInfo SupplementaryInfo { get; private set; }
    }

    public sealed class VersionCheckInfo
    {
        public VersionCheckStatus Status { get; set; }
        public string Message { get; set; }
    }
}
