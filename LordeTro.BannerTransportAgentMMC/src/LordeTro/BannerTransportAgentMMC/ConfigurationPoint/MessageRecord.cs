using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;

namespace LordeTro.BannerTransportAgentMMC.ConfigurationPoint
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/LordeTro.Reporting.Models", Name="MessageRecord")]
    public sealed class MessageRecord : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;

        [OptionalField]
        private Guid CampaignIdField;

        [OptionalField]
        private string MessageIdField;

        [OptionalField]
        private string RecipientField;

        [OptionalField]
        private string SenderField;

        [OptionalField]
        private SkipReason SkipReasonField;

        [OptionalField]
        private DateTime TimeStampField;

        private PropertyChangedEventHandler PropertyChangedEvent;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMember]
        public Guid CampaignId
        {
            get
            {
                return this.CampaignIdField;
            }
            set
            {
                if ((this.CampaignIdField.Equals(value) != true))
                {
                    this.CampaignIdField = value;
                    this.RaisePropertyChanged("CampaignId");
                }
            }
        }
        
        [DataMember]
        public string MessageId
        {
            get
            {
                return this.MessageIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.MessageIdField, value) != true))
                {
                    this.MessageIdField = value;
                    this.RaisePropertyChanged("MessageId");
                }
            }
        }
        
        [DataMember]
        public string Recipient
        {
            get
            {
                return this.RecipientField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RecipientField, value) != true))
                {
                    this.RecipientField = value;
                    this.RaisePropertyChanged("Recipient");
                }
            }
        }
        
        [DataMember]
        public string Sender
        {
            get
            {
                return this.SenderField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SenderField, value) != true))
                {
                    this.SenderField = value;
                    this.RaisePropertyChanged("Sender");
                }
            }
        }
        
        [DataMember]
        public LordeTro.BannerTransportAgentMMC.ConfigurationPoint.SkipReason SkipReason
        {
            get
            {
                return this.SkipReasonField;
            }
            set
            {
                if ((this.SkipReasonField.Equals(value) != true))
                {
                    this.SkipReasonField = value;
                    this.RaisePropertyChanged("SkipReason");
                }
            }
        }
        
        [DataMember]
        public DateTime TimeStamp
        {
            get
            {
                return this.TimeStampField;
            }
            set
            {
                if ((this.TimeStampField.Equals(value) != true))
                {
                    this.TimeStampField = value;
                    this.RaisePropertyChanged("TimeStamp");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChangedEvent;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
