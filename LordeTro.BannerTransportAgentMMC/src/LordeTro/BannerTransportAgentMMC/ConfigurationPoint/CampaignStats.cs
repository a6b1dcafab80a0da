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
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/LordeTro.Reporting.Models", Name="CampaignStats")]
    public sealed class CampaignStats : IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField]
        private Guid CampaignIdField;
        
        [OptionalField]
        private int ClickCountField;
        
        [OptionalField]
        private int TotalRecipientsCountField;
        
        [OptionalField]
        private int UniqueRecipientsCountField;
        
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
        public int ClickCount
        {
            get
            {
                return this.ClickCountField;
            }
            set
            {
                if ((this.ClickCountField.Equals(value) != true))
                {
                    this.ClickCountField = value;
                    this.RaisePropertyChanged("ClickCount");
                }
            }
        }
        
        [DataMember]
        public int TotalRecipientsCount
        {
            get
            {
                return this.TotalRecipientsCountField;
            }
            set
            {
                if ((this.TotalRecipientsCountField.Equals(value) != true))
                {
                    this.TotalRecipientsCountField = value;
                    this.RaisePropertyChanged("TotalRecipientsCount");
                }
            }
        }
        
        [DataMember]
        public int UniqueRecipientsCount
        {
            get
            {
                return this.UniqueRecipientsCountField;
            }
            set
            {
                if ((this.UniqueRecipientsCountField.Equals(value) != true))
                {
                    this.UniqueRecipientsCountField = value;
                    this.RaisePropertyChanged("UniqueRecipientsCount");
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
