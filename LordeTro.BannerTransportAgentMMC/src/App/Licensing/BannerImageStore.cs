using System.IO;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgentMMC.ConfigurationPoint;

namespace App.Licensing
{
    /// <summary>
    /// The local copies of banner images that the campaign preview shows: an image missing at its location is fetched from the service.
    /// </summary>
    internal static class BannerImageStore
    {
        internal static void SaveImage(string fileLocation, string fileName, AbsolutePosition position)
        {
            if (string.IsNullOrEmpty(fileLocation) || File.Exists(fileLocation))
            {
                return;
            }

            RemoteFileInfo file = TransportWCFServiceMgr.Instance.DownloadFile(fileName, position);
            if (file == null || file.FileByteStream == null || !string.IsNullOrEmpty(file.ErrorMessage))
            {
                return;
            }

            using (Stream source = file.FileByteStream)
            using (FileStream target = File.Create(fileLocation))
            {
                source.CopyTo(target);
            }
        }
    }
}
