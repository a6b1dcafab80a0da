/*
 * Holds one message's campaign, identifiers, sender, recipient, skip reason and timestamp as a
 * data contract. Each setter stores a value only when it differs from the current one, then raises
 * PropertyChanged with the property name, so listeners see only real changes. Unknown members met
 * during data contract deserialization are kept in ExtensionData and written back on the next
 * serialization.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security;
using System.ServiceProcess;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceModel;
using System.Net.Security;
using System.ServiceModel.Description;

namespace LordeTro.BannerTransportServiceHost.ConfigurationPoint
{
	/// <summary>
	/// Describes state of message sending and delivery
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/LordeTro.Reporting.Models", Name="MessageRecord")]
	[global::System.Serializable()]
	public sealed class MessageRecord : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// NonSerialized keeps the formatters that honour [Serializable] from writing this; only
		/// the data contract serializer fills and reads it, through ExtensionData.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// OptionalField lets [Serializable] formatters read older payloads that lack this field
		/// instead of throwing; the fields below work the same way.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Guid CampaignIdField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageIdField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RecipientField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string SenderField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private LordeTro.Reporting.SkipReason SkipReasonField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.DateTime TimeStampField;
		
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Guid CampaignId {
			get {
				return this.CampaignIdField;
			}
			set {
				// Guids compare by value, so assigning the same Guid again leaves the field
				// unchanged and raises no event.
				if ((this.CampaignIdField.Equals((value)) != true)) {
					this.CampaignIdField = value;
					this.RaisePropertyChanged("CampaignId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string MessageId {
			get {
				return this.MessageIdField;
			}
			set {
				// Strings compare by reference, not content: assigning "abc" while the field holds
				// a different "abc" instance still stores it and raises PropertyChanged, while the
				// same instance, or null over null, does nothing.
				if ((object.ReferenceEquals(this.MessageIdField, value) != true)) {
					this.MessageIdField = value;
					this.RaisePropertyChanged("MessageId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Recipient {
			get {
				return this.RecipientField;
			}
			set {
				if ((object.ReferenceEquals(this.RecipientField, value) != true)) {
					this.RecipientField = value;
					this.RaisePropertyChanged("Recipient");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Sender {
			get {
				return this.SenderField;
			}
			set {
				if ((object.ReferenceEquals(this.SenderField, value) != true)) {
					this.SenderField = value;
					this.RaisePropertyChanged("Sender");
				}
			}
		}
		
		/// <summary>
		/// Message delivery state
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public LordeTro.Reporting.SkipReason SkipReason {
			get {
				return this.SkipReasonField;
			}
			set {
				if ((this.SkipReasonField.Equals((value)) != true)) {
					this.SkipReasonField = value;
					this.RaisePropertyChanged("SkipReason");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime TimeStamp {
			get {
				return this.TimeStampField;
			}
			set {
				// DateTime.Equals compares ticks and ignores Kind, so the same instant given as
				// Local instead of Utc counts as equal and raises no event.
				if ((this.TimeStampField.Equals((value)) != true)) {
					this.TimeStampField = value;
					this.RaisePropertyChanged("TimeStamp");
				}
			}
		}
		
		/// <summary>
		/// Raised when property value has been changed
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The handler is copied to a local first, so a subscriber removed on another thread
		/// between the null check and the call cannot cause a NullReferenceException.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName) {
			global::System.ComponentModel.PropertyChangedEventHandler e;
			e = this.PropertyChanged;
			if ((e != null)) {
				e(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
