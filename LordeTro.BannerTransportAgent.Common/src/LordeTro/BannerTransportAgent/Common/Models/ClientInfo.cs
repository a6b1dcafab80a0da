/*
 * Describes one client of the transport rules service as a WCF data contract: its host, user,
 * client type, version, the address and port it connected from, its state and a status message.
 * Only members marked DataMember are serialized, so IsWebServicesAgent and Callback exist only in
 * the process that holds the object.
 */
using System;
using System.Runtime.Serialization;
using LordeTro.BannerTransportAgent.Common.Interfaces;

namespace LordeTro.BannerTransportAgent.Common.Models {
    [DataContract]
    public sealed class ClientInfo {
        #region Fields
        private string hostName;
        private ClientType clientType;
        private string userName;
        private Version version;
        private ITransportRulesCallback callback;
        #endregion
        #region Properties

        [DataMember]
        public string HostName {
            get { return hostName; }
            set { hostName = value; }
        }

        [DataMember]
        public ClientType ClientType {
            get { return clientType; }
            set { clientType = value; }
        }

        [DataMember]
        public string UserName {
            get { return userName; }
            set { userName = value; }
        }

        [DataMember]
        public Version Version {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Where the client connected from; the ConfigurationPoint service fills these in on Subscribe.
        /// </summary>
        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public int Port { get; set; }

        /// <summary>
        /// Not a DataMember, so it is dropped on serialization; null until something sets it.
        /// </summary>
        public bool? IsWebServicesAgent { get; set; }

        [DataMember]
        public ClientState ClientState { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        /// <summary>
        /// We don't persist it as it is a callback
        /// </summary>
        public ITransportRulesCallback Callback {
            get { return callback; }
            set { callback = value; }
        }
        #endregion
    }
}
