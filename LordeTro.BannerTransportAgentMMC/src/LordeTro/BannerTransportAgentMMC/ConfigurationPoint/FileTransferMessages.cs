using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.FileIo;

namespace LordeTro.BannerTransportAgentMMC.ConfigurationPoint {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DownloadRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public sealed class DownloadRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string FileName;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public AbsolutePosition ImagePosition;
        
        public DownloadRequest() {
        }
        
        public DownloadRequest(string FileName, AbsolutePosition ImagePosition) {
            this.FileName = FileName;
            this.ImagePosition = ImagePosition;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RemoteFileInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public sealed class RemoteFileInfo {
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string ErrorMessage;
        
        [MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public RemoteFileParameters Parameters;
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream FileByteStream;
        
        public RemoteFileInfo() {
        }
        
        public RemoteFileInfo(string ErrorMessage, RemoteFileParameters Parameters, System.IO.Stream FileByteStream) {
            this.ErrorMessage = ErrorMessage;
            this.Parameters = Parameters;
            this.FileByteStream = FileByteStream;
        }
    }
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ResponseInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public sealed class ResponseInfo {
        
        [MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ErrorMessage;
        
        public ResponseInfo() {
        }
        
        public ResponseInfo(string ErrorMessage) {
            this.ErrorMessage = ErrorMessage;
        }
    }
}
