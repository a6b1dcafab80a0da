namespace LordeTro.BannerTransportAgent.Common.Models.FileIo
{
    using System.ServiceModel;

    /// <summary>
    /// Represents the information needed to download an image
    /// </summary>
    [MessageContract]
    public sealed class DownloadRequest
    {
        /// <summary>
        /// The position of the image file to retrieve
        /// </summary>
        [MessageBodyMember]
        public AbsolutePosition ImagePosition;

        /// <summary>
        /// The name of the file
        /// </summary>
        [MessageBodyMember]
        public string FileName;
    }
}
