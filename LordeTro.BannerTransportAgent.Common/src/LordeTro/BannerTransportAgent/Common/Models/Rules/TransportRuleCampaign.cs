/*
 * Wraps an HTML document's body with a campaign's banners and also carries the campaign's data for
 * DataContract and XML serialization. GetHtml uses GetIndex and GetEndingIndex to split the input
 * into head, body and tail. It then builds new content from a campaign marker span, a three-cell
 * top row, the body (bare or framed by two side cells) and a three-cell bottom row, and rejoins
 * head, content and tail. Every threshold, enum value and comparison mode is read from
 * PackedDataReader.ReadInt32 by offset.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AssemblyResolver;

namespace LordeTro.BannerTransportAgent.Common.Models.Rules
{
	/// <summary>
	/// Defines the transport objects for banner rule campaigns
	/// </summary>
	[DataContract, XmlType(TypeName = "RuleCampaign")]
	public sealed class TransportRuleCampaign
	{
		#region Constants

		#region Content

		/// <summary>
		/// Inline-styled attribution link ending in a line break, visible to other code in the
		/// assembly.
		/// </summary>
		internal const string PoweredByMarkup =
			"<a href=\"http://www.vendor.example/products/xtrabanner/poweredby\" target=\"_blank\" style=\"color:#98989b;font-family:Arial;font-size:10px;letter-spacing:1px;text-decoration:none;\"><span style=\"white-space:nowrap;\">Powered by</span> <span style=\"white-space:nowrap;\">Vendor</span> <span style=\"white-space:nowrap;\"><span style=\"color:#b3d236; font-weight:bold;\">XTRA</span>BANNER</span></a><br/>";

		/// <summary>
		/// {0} takes the campaign Guid, so the span's class names the campaign; the non-breaking
		/// space keeps the span from being empty.
		/// </summary>
		private const string CAMPAIGN_DIV =
			"\n<span class=\"lordetro-campaign-{0}\">&nbsp;</span><br/>\n";

		#endregion

		#region Layout

		/// <summary>
		/// Three cells of 30%, 40% and 30% width, filled left to right from {0}, {1} and {2}; the
		/// top and bottom rows both use this layout.
		/// </summary>
		private const string LAYOUT_BANNERS_TEXT =
			"\n<table style=\"width:100%;border:none;\"><tr>\n" +
			"<td style=\"width:30%; text-align:left;\">{0}</td>\n" +
			"<td style=\"width:40%; text-align:center;\">{1}</td>\n" +
			"<td style=\"width:30%; text-align:right;\">{2}</td>\n" +
			"</tr></table>\n";

		/// <summary>
		/// The body goes in {1}, which takes 98% of the width, so the side cells shrink to their
		/// banners' content.
		/// </summary>
		private const string LAYOUT_BANNERS_TEXT_RIGHT =
			"\n<table style=\"width:100%; border:none;\"><tr>\n" +
			"<td style=\"vertical-align:top; text-align:left;\">{0}</td>\n" +
			"<td style=\"width:98%; padding:0 10px; vertical-align:top;\">{1}</td>\n" +
			"<td style=\"vertical-align:top; text-align:right;\">{2}</td>\n" +
			"</tr></table>\n";
		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Get the banner campaign's unique Id
		/// </summary>
		[DataMember, XmlAttribute("Id")]
		public Guid Id { get; set; }

		/// <summary>
		/// Passed to every banner's GetHtml call.
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// The banners carry their styles inline, so a campaign has no style sheet of its own.
		/// </summary>
		public string StyleSheet { get { return string.Empty; } }

		/// <summary>
		/// Get the banner rotation weight
		/// </summary>
		[DataMember]
		public byte RotationWeight { get; set; }

		/// <summary>
		/// DataContract deserialization does not run the constructor, so this list can be null on
		/// deserialized instances.
		/// </summary>
		[DataMember]
		public List<TransportRuleBanner> Banners
		{
			get;
			set;
		}

		/// <summary>
		/// Passed to every banner's GetHtml call.
		/// </summary>
		[DataMember, XmlAttribute("EnableGoogleAnalytics")]
		public bool EnableGoogleAnalytics { get; set; }

		/// <summary>
		/// Get the flag indicating whether the campaign is a legacy campaign
		/// </summary>
		[DataMember, XmlAttribute("IsLegacy")]
		public bool IsLegacy { get; set; }

		/// <summary>
		/// Not a DataMember and ignored by XML, so it is never stored; the constructor leaves it
		/// null.
		/// </summary>
		[XmlIgnore]
		public List<string> PlaceHolderLookups { get; set; }

		/// <summary>
		/// Get the count of text banners
		/// </summary>
		public int TextBannersCount
		{
			get
			{
				// Throws if Banners is null; the reader is called once per banner.
				return Banners.Count(banner => (int)banner.BannerType == PackedDataReader.ReadInt32(60));
			}
		}

		/// <summary>
		/// Get the count of image banners
		/// </summary>
		public int ImageBannersCount
		{
			get
			{
				// Same counting as TextBannersCount, against the value at offset 64.
				return Banners.Count(
					banner => (int)banner.BannerType == PackedDataReader.ReadInt32(64));
			}
		}

		/// <summary>The campaign's place in the rule editor's list; not stored.</summary>
		[XmlIgnore]
		public int Priority { get; set; }

		/// <summary>The client type the campaign's banners are meant for; not stored.</summary>
		[XmlIgnore]
		public ClientType ClientType { get; set; }

		/// <summary>
		/// Gives callers that use new an empty, non-null banner list.
		/// </summary>
		public TransportRuleCampaign()
		{
			Banners = new List<TransportRuleBanner>();
			RotationWeight = 0;
		}
		#endregion

		#region Methods

		public string GetHtml(string originalHtml, Guid campaignId, bool isPreview)
		{
			// Returns the input unchanged when there is no banner list or fewer banners than the
			// value at offset 0.
			if (Banners == null || Banners.Count < PackedDataReader.ReadInt32(0))
				return originalHtml;

			// Uses the campaignId argument, not the Id property.
			var content = string.Format(CAMPAIGN_DIV, campaignId);

			// Tries the lower-case tag and then the upper-case one, so a mixed-case tag is not
			// found; a hit points just past the tag's '>'.
			var bodyStartIndex = GetIndex(originalHtml, "<body");
			if (bodyStartIndex < PackedDataReader.ReadInt32(4))
			{
				bodyStartIndex = GetIndex(originalHtml, "<BODY");
			}
			if (bodyStartIndex < PackedDataReader.ReadInt32(8))
			{
				bodyStartIndex = PackedDataReader.ReadInt32(12);
			}

			// A hit is the index of the newline before the closing tag, so that newline goes into
			// tail.
			var bodyEndIndex = GetEndingIndex(originalHtml, "</body");
			if (bodyEndIndex < PackedDataReader.ReadInt32(16))
			{
				bodyEndIndex = GetEndingIndex(originalHtml, "</BODY");
			}
			if (bodyEndIndex < PackedDataReader.ReadInt32(20))
			{
				// With no closing tag the body runs to the end of the input and tail stays empty.
				bodyEndIndex = originalHtml.Length;
			}

			var head = "";
			if (bodyStartIndex > PackedDataReader.ReadInt32(24))
			{
				// Substring's second argument is a length, so head holds bodyStartIndex characters
				// from the offset read at 28.
				head = originalHtml.Substring(PackedDataReader.ReadInt32(28), bodyStartIndex);
			}
			var tail = "";

			// When the span is not positive, the body runs from its start to the end of the input.
			var body = bodyEndIndex - bodyStartIndex > PackedDataReader.ReadInt32(32)
										? (originalHtml.Substring(bodyStartIndex, bodyEndIndex - bodyStartIndex))
										: (originalHtml.Substring(bodyStartIndex));

			if (bodyEndIndex < originalHtml.Length)
			{
				tail = originalHtml.Substring(bodyEndIndex, originalHtml.Length - bodyEndIndex);
			}

			// Areas are detected by VerticalPosition, but cells are filled by AbsolutePosition.
			var hasTopBanners = Banners.Any(banner => (int)banner.VerticalPosition == PackedDataReader.ReadInt32(68));
			var hasBottomBanners = Banners.Any(banner => (int)banner.VerticalPosition == PackedDataReader.ReadInt32(72));
			var hasMiddleBanners = Banners.Any(banner => (int)banner.VerticalPosition == PackedDataReader.ReadInt32(76));

			if (hasTopBanners)
			{
				// Picks by AbsolutePosition from all banners, not only top-area ones. Only the first
				// match per position is used, and a missing one leaves its cell empty.
				var bLeft = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(80));
				var bRight = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(84));
				var bRightCenter = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(88));

				var left = (bLeft == null ? "" : bLeft.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics));
				var right = (bRight == null ? "" : bRight.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics));
				var rightCenter = (bRightCenter == null ? "" : bRightCenter.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics));

				// The centre cell gets the "right" banner and the right cell gets rightCenter.
				content = content + string.Format(LAYOUT_BANNERS_TEXT, left, right, rightCenter);
			}

			if (hasMiddleBanners)
			{
				var bTop = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(92));
				var bBottom = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(96));

				var top = (bTop == null ? "" : bTop.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics));
				var bottom = (bBottom == null ? "" : bBottom.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics));

				// The original body goes in the wide middle cell between the two side banners.
				content = content + string.Format(LAYOUT_BANNERS_TEXT_RIGHT, top, body, bottom);
			}
			else
			{
				content = content + body;
			}

			if (hasBottomBanners)
			{
				var bBottomLeft = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(100));
				var bBottomCenter = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(104));
				var bBottomRight = Banners.FirstOrDefault(banner => (int)banner.AbsolutePosition == PackedDataReader.ReadInt32(108));

				var bottomLeft = bBottomLeft == null ? "" : bBottomLeft.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics);
				var bottomCenter = bBottomCenter == null ? "" : bBottomCenter.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics);
				var bottomRight = bBottomRight == null ? "" : bBottomRight.GetHtml(isPreview, campaignId, Name, EnableGoogleAnalytics);
				// Appended after the body, so this row renders below it.
				content = content + string.Format(LAYOUT_BANNERS_TEXT, bottomLeft, bottomCenter, bottomRight);
			}

			// The body tag and its closing tag stay in head and tail, so the banners land inside
			// the body.
			return head + content + tail;
		}

		private int GetIndex(string originalHtml, string value)
		{
			// The tag must follow a newline, so a tag on the first line or after text on the same
			// line is missed.
			var result = originalHtml.IndexOf(string.Format("\n{0}", value), (StringComparison)PackedDataReader.ReadInt32(36));
			if (result != PackedDataReader.ReadInt32(40))
			{
				// Searches the copied text from the tag's start. In "a\n<body x>b" the match is at
				// 1 and '>' is 8 characters further on, so 9 plus the offset-52 value is returned.
				var closingBracketOffset = originalHtml.Substring(result).IndexOf(">", (StringComparison)PackedDataReader.ReadInt32(44));

				// A tag with no closing '>' yields the input's length, which leaves the body
				// empty.
				result = closingBracketOffset == PackedDataReader.ReadInt32(48) ? originalHtml.Length : result + closingBracketOffset + PackedDataReader.ReadInt32(52);
			}
			return result;
		}

		private int GetEndingIndex(string originalHtml, string value)
		{
			// Unlike GetIndex, this returns the position of the newline itself and does not skip
			// past the tag.
			return originalHtml.IndexOf(string.Format("\n{0}", value), (StringComparison)PackedDataReader.ReadInt32(56));
		}
		#endregion
	}
}
