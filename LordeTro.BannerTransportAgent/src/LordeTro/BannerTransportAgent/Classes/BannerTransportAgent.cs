/*
 * Adds banner campaigns to message bodies as an Exchange routing agent. The constructor reads its
 * settings from the agent's .config file, logs a beta audit, loads transport rules from a shared
 * cache and registers the submitted and routed message handlers. The helpers check whether a
 * message qualifies: it has a MIME document and recipients, the sender is in an accepted domain,
 * and the body has no banner marker. Other helpers pick a campaign by weighted random choice, make
 * sure its image files exist locally, rewrite the HTML body, and report one statistics record per
 * recipient.
 */
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Routing;
using System;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Diagnostics;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Shared.Infrastructure;
using System.Collections.Generic;
using Microsoft.Exchange.Data.Mime;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Holders;
using LordeTro.Reporting;
using LordeTro.Reporting.Models;
using LordeTro.Shared.Common;

namespace LordeTro.BannerTransportAgent.Classes
{
    public sealed partial class BannerTransportAgent : RoutingAgent
    {
        const string inspectedHeaderName = "X-LORDETRO-INSPECTED";
        const string applyRuleHeaderName = "X-LORDETRO-APPLYRULE";
        const string keywordHeaderName = "X-LORDETRO-RKW";
        /// <summary>
        /// Filled only at the end of the constructor, so it stays null when the constructor returns
        /// early for BetaGarrolio.
        /// </summary>
        readonly List<TransportRule> transportRules;

        /// <summary>
        /// Static, so the BetaVALRITO audit is written once per AppDomain rather than once per
        /// agent instance.
        /// </summary>
        static bool betaNoticeLogged;

        private readonly SmtpServer smtpServer;

        public BannerTransportAgent(SmtpServer server)
        {
            this.smtpServer = server;
            Logger.WriteToConsole(Globals.LogLevel.Info, "BannerTransportAgent constructor");
            Logger.WriteToFile(Globals.LogLevel.Info, "BannerTransportAgent constructor");
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;
            // The config path is BaseDirectory plus a backslash and the file name.
            Globals.OpCo = Shared.Common.Helpers.Config.GetConfigurationAppSetting("CompanyCode", currentPath + @"\BannerTransportAgent.dll.config");
            // Convert.ToBoolean turns a null setting into false, but any text other than true or
            // false throws, and this call is outside the try below.
            Globals.DebugMode = Convert.ToBoolean(Shared.Common.Helpers.Config.GetConfigurationAppSetting("DebugMode", currentPath + @"\BannerTransportAgent.dll.config"));
            Globals.LogMode = Convert.ToBoolean(Shared.Common.Helpers.Config.GetConfigurationAppSetting("LogMode", currentPath + @"\BannerTransportAgent.dll.config"));
            // A missing or unknown severity name makes Enum.Parse throw, so the severity falls
            // back to Informational.
            try
            {
                Globals.LogSeverity = (EventSeverity)Enum.Parse(typeof(EventSeverity), Shared.Common.Helpers.Config.GetConfigurationAppSetting("LogLevel", currentPath + @"\BannerTransportAgent.dll.config"));
            }
            catch (Exception)
            {
                Globals.LogSeverity = EventSeverity.Informational;
            }

            BetaStatus betaStatus = Globals.BetaStatus;
            switch (betaStatus)
            {
                case BetaStatus.BetaGarrolio:
                    Helper.CreateLogAudit(EventSeverity.Informational, Globals.CurrentVersion, 120, 3002);
                    // Returning here skips loading the rules and registering both handlers, so
                    // this instance never processes messages.
                    return;
                case BetaStatus.BetaVALRITO:
                    if (!BannerTransportAgent.betaNoticeLogged)
                    {
                        Helper.CreateLogAudit(EventSeverity.Informational, Globals.CurrentVersion, 120, 3003);
                        BannerTransportAgent.betaNoticeLogged = true;
                    }
                    break;
            }
            // The rules are read from the shared cache once, when this instance is built.
            transportRules = BannerTransportAgentCache.GetTheCache().GetTransportRules();
            base.OnSubmittedMessage += new SubmittedMessageEventHandler(HandleSubmittedMessage);
            base.OnRoutedMessage += new RoutedMessageEventHandler(HandleRoutedMessage);
            Logger.WriteToFile(Globals.LogLevel.Info, "Transport agent adapter classes registered.");
        }

        const string bannerMarker = "lordetro-campaign-";
        /// <summary>
        /// One generator is shared by every instance and is locked around each use, because Random
        /// is not safe for concurrent calls.
        /// </summary>
        static readonly Random random = new Random();
        private readonly string _agentTag = GettersSetters.AgentName;
        private readonly BetaStatus _runtimeStatus = Globals.BetaStatus;

        private bool CanProcessMessage(MailItem mailItem)
        {
            // A message with no recipients is rejected, as is one with a missing message or MIME
            // document.
            return mailItem != null && mailItem.Message != null && mailItem.Message.MimeDocument != null && mailItem.Recipients.Count > 0;
        }

        private bool IsFromAcceptedDomain(MailItem mailItem)
        {
            if (smtpServer.AcceptedDomains.Find(mailItem.FromAddress.DomainPart) != null)
                return true;
            EventLogger.Log(_agentTag, mailItem.Message.MessageId, "The sender is not of an accepted domain: " + mailItem.FromAddress, EventSeverity.Info);
            return false;
        }

        private bool MatchesSenderDomain(string domain, MailItem mailItem)
        {
            // The configured domain is trimmed and loses a leading @, so " @Example.com" matches a
            // sender at example.com.
            return string.Equals(domain.Trim().TrimStart('@'), mailItem.FromAddress.DomainPart, StringComparison.OrdinalIgnoreCase);
        }

        private bool ContainsBannerMarker(MailItem mailItem)
        {
            Stream stream;
            Encoding encoding;
            // A body that cannot be read counts as having no marker.
            if (!mailItem.Message.Body.TryGetContentReadStream(out stream))
                return false;
            // A null charset becomes the empty string, which GetEncoding rejects, so the body is
            // read as UTF-8.
            if (!TryGetEncoding(mailItem.Message.Body.CharsetName ?? string.Empty, out encoding))
                encoding = Encoding.UTF8;
            // Disposing the reader also closes the content stream.
            using (StreamReader reader = new StreamReader(stream, encoding))
                return reader.ReadToEnd().Contains(bannerMarker);
        }

        private bool ContainsItem(IEnumerable<string> items, string value)
        {
            return items.Any(item => string.Equals(item, value, StringComparison.OrdinalIgnoreCase));
        }

        private bool TryGetEncoding(string charset, out Encoding encoding)
        {
            try
            {
                encoding = Encoding.GetEncoding(charset);
                return true;
            }
            catch (ArgumentException)
            {
                encoding = null;
                return false;
            }
        }

        /// <summary>
        /// Picks one campaign at random, each as often as its rotation weight says.
        /// </summary>
        private TransportRuleCampaign PickWeightedCampaign(List<TransportRuleCampaign> campaigns)
        {
            if (campaigns == null || campaigns.Count == 0)
                return null;
            // The total is the sum of all weights, and the random pick falls in the range 0 to
            // total minus 1.
            int total = campaigns.Sum(c => (int)c.RotationWeight);
            // When every weight is zero, no random pick is made and the first campaign is used.
            if (total == 0)
                return campaigns[0];
            int pick;
            lock (random)
                pick = random.Next(total);
            // With weights 1 and 3 the total is 4. A pick of 0 drops below zero at the first
            // campaign. A pick of 2 becomes 1 and then -2, so it lands on the second campaign,
            // which wins three picks in four.
            foreach (TransportRuleCampaign campaign in campaigns)
            {
                pick -= campaign.RotationWeight;
                if (pick < 0)
                    return campaign;
            }
            return null;
        }

        /// <summary>
        /// The campaign's banners are valid, and the file of each image banner is in the temporary folder
        /// (downloaded from the configuration point when missing).
        /// </summary>
        private bool ValidateCampaignBanners(TransportRuleCampaign campaign)
        {
            // A single validation message on any banner rejects the whole campaign.
            if (campaign.Banners.Any(banner => banner.Validate(campaign.EnableGoogleAnalytics).Any()))
                return false;
            string tempPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Resource.ProgramApplicationFolder, Resource.TempFilesFolder);
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(tempPath);
            // All stops at the first banner whose file is missing and fails to download. A
            // download is tried only when the file is not already in the folder.
            return campaign.Banners.Where(IsLinkedTransportRuleBannerType).Select(GetImageTransportRuleBanner).All(banner =>
                File.Exists(Path.Combine(tempPath, GetImageTransportRuleId(banner))) ||
                ConfigurationPointProxy.Instance.DownloadFile(tempPath, GetImageTransportRuleId(banner), banner.AbsolutePosition));
        }

        /// <summary>
        /// Puts the campaign's banners into the HTML body; image banners point at their inline attachments.
        /// </summary>
        private void ApplyBanner(MailItem mailItem, TransportRuleCampaign campaign, Dictionary<string, string> imageFileNames, string htmlBody, Encoding encoding)
        {
            string html = campaign.GetHtml(htmlBody, campaign.Id, false);
            foreach (TransportRuleImageBanner banner in campaign.Banners.OfType<TransportRuleImageBanner>())
            {
                string fileName;
                // Banners with no file location, or with no entry in imageFileNames, keep their
                // original src.
                if (!string.IsNullOrEmpty(banner.FileLocation) && imageFileNames.TryGetValue(GetImageTransportRuleId(banner), out fileName))
                    html = Regex.Replace(html, "src=\"[^\"]*" + Regex.Escape(banner.FileLocation) + "\"", "src=\"cid:" + fileName + "\"");
            }
            // The HTML is encoded with the caller's encoding, so the bytes agree with the body's
            // charset.
            byte[] bytes = encoding.GetBytes(html);
            // The write stream replaces the body's content with the rewritten HTML.
            using (Stream stream = mailItem.Message.Body.GetContentWriteStream())
                stream.Write(bytes, 0, bytes.Length);
        }

        private void LogOutcome(MailItem mailItem, SkipReason reason)
        {
            // Guid.Empty marks records that have no campaign.
            LogOutcome(mailItem, Guid.Empty, reason);
        }

        /// <summary>
        /// Logs what was done with the message and sends one record per recipient to the statistics.
        /// </summary>
        private void LogOutcome(MailItem mailItem, Guid campaignId, SkipReason reason)
        {
            EventLogger.Log(_agentTag, mailItem.Message.MessageId, "Skip reason: " + reason, EventSeverity.Info);
            // DateTime.UtcNow is read inside the lambda, so each recipient's record gets its own
            // timestamp.
            List<MessageRecord> records = mailItem.Recipients.Select(recipient => new MessageRecord(mailItem.Message.MessageId, DateTime.UtcNow,
                mailItem.FromAddress.ToString(), recipient.Address.ToString(), campaignId, reason)).ToList();
            ConfigurationPointProxy.Instance.SubmitMessages(records);
        }
    }
}
