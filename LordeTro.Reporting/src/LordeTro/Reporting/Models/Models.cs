using System;
using DebuggerDetection;

namespace LordeTro.Reporting.Models
{
	public sealed class CampaignStats
	{
		private Guid campaignId;
		private int totalRecipientsCount;
		private int uniqueRecipientsCount;
		private int clickCount;

		public Guid CampaignId 
		{
			get
			{
				return this.campaignId;
			}
			set
			{
				this.campaignId = value;
			}
		}

		public int TotalRecipientsCount 
		{
			get
			{
				return this.totalRecipientsCount;
			}
			set
			{
				this.totalRecipientsCount = value;
			}
		}

		public int UniqueRecipientsCount 
		{
			get
			{
				return this.uniqueRecipientsCount;
			}
			set
			{
				this.uniqueRecipientsCount = value;
			}
		}

		public int ClickCount 
		{
			get
			{
				return this.clickCount;
			}
			set
			{
				this.clickCount = value;
			}
		}

		public CampaignStats()
		{
		}
	}

	public sealed class MessageRecord
	{
		private string messageId;
		private DateTime timeStamp;
		private string sender;
		private string recipient;
		private Guid campaignId;
		private SkipReason skipReason;

		public string MessageId 
		{
			get
			{
				return this.messageId;
			}
			set
			{
				this.messageId = value;
			}
		}

		public DateTime TimeStamp 
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				this.timeStamp = value;
			}
		}

		public string Sender 
		{
			get
			{
				return this.sender;
			}
			set
			{
				this.sender = value;
			}
		}

		public string Recipient 
		{
			get
			{
				return this.recipient;
			}
			set
			{
				this.recipient = value;
			}
		}

		public Guid CampaignId 
		{
			get
			{
				return this.campaignId;
			}
			set
			{
				this.campaignId = value;
			}
		}

		public SkipReason SkipReason 
		{
			get
			{
				return this.skipReason;
			}
			set
			{
				this.skipReason = value;
			}
		}

		/// <summary>
		/// TimeStamp defaults to local time, not UTC.
		/// </summary>
		public MessageRecord()
		{
			this.TimeStamp = DateTime.Now;
		}

		/// <summary>
		/// Only this constructor shortens Sender and Recipient. The property setters store values
		/// unchanged.
		/// </summary>
		public MessageRecord(string messageId, DateTime time, string sender, string recipient, Guid campaignId, SkipReason skipReason)
		{
			this.MessageId = messageId;
			this.TimeStamp = time;
			this.Sender = Truncate(sender, ConstantDecoder.GetInt32(44));
			this.Recipient = Truncate(recipient, ConstantDecoder.GetInt32(48));
			this.CampaignId = campaignId;
			this.SkipReason = skipReason;
		}

		/// <summary>
		/// Returns value unchanged when it already fits in maxLength. Otherwise it is cut to
		/// maxLength, keeping the trailing part whole when the split finds the expected number of
		/// parts. value must not be null, because its Length is read first.
		/// </summary>
		private string Truncate(string value, int maxLength)
		{
			if (value.Length <= maxLength)
			{
				return value;
			}
			if (!value.Contains(StringDecoder.GetString(1)))
			{
				return value.Substring(ConstantDecoder.GetInt32(0), maxLength);
			}
			char[] separators = new char[ConstantDecoder.GetInt32(4)];
			separators[ConstantDecoder.GetInt32(8)] = (char)ConstantDecoder.GetInt32(12);
			string[] parts = value.Split(separators);
			// Any other number of parts falls back to a plain prefix cut.
			if (parts.Length != ConstantDecoder.GetInt32(16))
			{
				return value.Substring(ConstantDecoder.GetInt32(20), maxLength);
			}
			// Only the leading part is shortened. Its length is maxLength minus the kept trailing
			// part and a further constant, leaving room for the trailing part.
			string head = parts[ConstantDecoder.GetInt32(24)].Substring(ConstantDecoder.GetInt32(28), maxLength - parts[ConstantDecoder.GetInt32(32)].Length - ConstantDecoder.GetInt32(36));
			return string.Concat(head, StringDecoder.GetString(1), parts[ConstantDecoder.GetInt32(40)]);
		}
	}
}
