using System;
using System.IO;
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

        /// <summary>Connects to the service at the address; true when the connection is open.</summary>
        internal static bool Check(string endPointAddress)
        {
            TransportWCFServiceMgr.Instance.Reset();
            return TransportWCFServiceMgr.IsConnOpen();
        }

        internal sealed class Service
        {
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
}
