using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LordeTro.BannerTransportAgent.Common;
using RemoteFileParameters = LordeTro.BannerTransportAgent.Common.Models.FileIo.RemoteFileParameters;
using LordeTro.BannerTransportAgentMMC.ConfigurationPoint;
using LordeTro.Shared.Infrastructure.Models;

namespace App.Licensing
{
    /// <summary>
    /// The snap-in's checks that go through the ConfigurationPoint service: the connection to an address, the
    /// licence activation, the machine code and the upload of banner files.
    /// </summary>
    internal sealed class FileChecker
    {
        private static readonly Service instance = new Service();

        internal static Service Instance
        {
            get { return instance; }
        }

        internal static Service Reader
        {
            get { return instance; }
        }

        /// <summary>Connects to the service at the address; true when the connection is open.</summary>
        internal static bool Check(string endPointAddress)
        {
            TransportWCFServiceMgr.Instance.Reset();
            return TransportWCFServiceMgr.IsConnOpen();
        }

        internal sealed class Service
        {
            /// <summary>Each campaign's statistics on the service: clicks as its status, the share of unique recipients
            /// as its progress, and its recipients as its count.</summary>
            internal IEnumerable<CampaignStatus> GetCampaignStatus(IEnumerable<Guid> campaignIds)
            {
                var stats = TransportWCFServiceMgr.Instance.GetCampaignStatsWithClicks(campaignIds.ToList()) ?? new List<CampaignStats>();
                return stats.Select(s => new CampaignStatus
                {
                    Id = s.CampaignId,
                    Status = s.ClickCount,
                    Progress = s.TotalRecipientsCount == 0 ? 0 : s.UniqueRecipientsCount * 100 / s.TotalRecipientsCount,
                    Count = s.TotalRecipientsCount
                });
            }

            /// <summary>Activates the licence on the service with the customer's name or key; the result is the new licence state.</summary>
            internal LicenseInfo Check(string customerName)
            {
                return TransportWCFServiceMgr.Instance.ActivateLicense(customerName);
            }

            /// <summary>The service machine's code, which an offline activation needs.</summary>
            internal string ReadText()
            {
                return TransportWCFServiceMgr.Instance.GetMachineCode();
            }

            /// <summary>Uploads a banner image to the service, which validates it; the result is the error text, or empty.</summary>
            internal string CheckBannerFile(string localPath, string fileName, AbsolutePosition position)
            {
                using (var stream = File.OpenRead(localPath))
                {
                    var parameters = new RemoteFileParameters { FileName = fileName, Length = stream.Length, AbsolutePosition = position };
                    return TransportWCFServiceMgr.Instance.UploadFile(new RemoteFileInfo(string.Empty, parameters, stream));
                }
            }
        }
    }

    internal sealed class CampaignStatus
    {
        internal Guid Id { get; set; }

        internal int Status { get; set; }

        internal int Progress { get; set; }

        internal int Count { get; set; }
    }
}
