using System;

namespace LordeTro.Reporting.Models
{
	/// <summary>
	/// Clicks counted for a campaign at one time, as read from the analytics data.
	/// </summary>
	public sealed class ClickRecord
	{
		public Guid CampaignId { get; set; }

		public DateTime Timestamp { get; set; }

		public int Clicks { get; set; }
	}
}
