/*
 * Message contracts for streaming a file over WCF: a streamed message body may hold only the
 * stream, so name, length and position travel as headers. ResponseInfo carries an error text back.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using LordeTro.BannerTransportAgent.Common.Interfaces;

namespace LordeTro.BannerTransportAgent.Common.Models.FileIo {
    [ MessageContract ]
    public sealed class ResponseInfo {
        [ MessageBodyMember ]
        public string ErrorMessage;
    }

    [ MessageContract ]
    public sealed class RemoteFileInfo {
        [ MessageHeader ]
        public string ErrorMessage;
        [ MessageHeader ]
        public RemoteFileParameters Parameters = new RemoteFileParameters();
        [ MessageBodyMember ]
        public System.IO.Stream FileByteStream;
    }

    [DataContract]
    public sealed class RemoteFileParameters {
        [DataMember]
        public string FileName;
        [DataMember]
        public long Length;
        [DataMember]
        public AbsolutePosition AbsolutePosition;
    }
}
