using System;
using System.IO;

namespace LordeTro.BannerTransportAgentMMC
{
    /// <summary>
    /// Folders and names of the snap-in.
    /// </summary>
    internal static class Constants
    {
        /// <summary>The folder of the snap-in assembly.</summary>
        internal static string RootPath
        {
            get { return Path.GetDirectoryName(typeof(Constants).Assembly.Location); }
        }

        /// <summary>The folder where banner images are kept for previews.</summary>
        internal static string BannerStore
        {
            get { return Path.Combine(Path.GetTempPath(), "BannerStore"); }
        }

        internal static string FrameworkAgentMmcDisplayName
        {
            get { return Properties.Resources.ProductName; }
        }
    }
}
