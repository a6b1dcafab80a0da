/*
 * Handles each routed message. After license, eligibility, accepted-domain and body-format checks,
 * it reads a rule header from the MIME root part, finds the matching transport rule, picks a
 * weighted campaign and validates its banners. Image banners are reduced to distinct keys and
 * given generated file names, and the images are saved as attachments under a time-based
 * content-ID suffix. The banner is then applied to the decoded HTML body. Every return after the
 * domain check records an outcome through LogOutcome. Unless the eligibility or domain check
 * rejected the message, the finally block strips two headers and commits the MIME changes, even
 * after an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Email;
using Microsoft.Exchange.Data.Transport.Routing;
using Holders;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Helpers;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Reporting;
using LordeTro.Shared;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgent.Classes
{
    public sealed partial class BannerTransportAgent : RoutingAgent
    {
        private void HandleRoutedMessage(RoutedMessageEventSource source, QueuedMessageEventArgs e)
        {
            // Set only when the eligibility or domain check rejects the message; those are the
            // only paths where the headers stay in place. A license failure, later skips and
            // exceptions all leave it false.
            bool headersKept = false;
            try
            {
                try
                {
                    // Holds the header read below; its IsMatch method is the predicate for rule
                    // lookup, and the same instance is handed to the banner context.
                    RuleMatcher matcher = new RuleMatcher();
                    // This return also leaves headersKept false, so the headers are still removed
                    // in the finally block.
                    if (LicenseManager.Status == LicenseStatus.Invalid)
                    {
                        EventLogger.EnqueueLogMessage(GettersSetters.AgentName, LicenseManager.GetStatusMessage(LicenseManager.Status), EventSeverity.Error, Constants.Get(352));
                        return;
                    }

                    EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(3355), EventSeverity.Info);
                    if (!CanProcessMessage(e.MailItem))
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(2150), EventSeverity.Info);
                        headersKept = true;
                        return;
                    }
                    if (!IsFromAcceptedDomain(e.MailItem))
                    {
                        headersKept = true;
                        return;
                    }

                    DetermineEmailMessages(e.MailItem);
                    Body body = e.MailItem.Message.Body;
                    if (body.BodyFormat != BodyFormat.Html)
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Concat(StringTable.Get(3446), body.BodyFormat, StringTable.Get(3495)), EventSeverity.Info);
                        LogOutcome(e.MailItem, SkipReason.UnsupportedBodyFormat);
                        return;
                    }

                    EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(3534), EventSeverity.Info);
                    if (ContainsBannerMarker(e.MailItem))
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(2360), EventSeverity.Info);
                        LogOutcome(e.MailItem, SkipReason.BannerAlreadyPresent);
                        return;
                    }

                    // FindFirst yields null when the header is absent. This header name is also
                    // one of the two removed in the finally block.
                    matcher.MatchedRule = e.MailItem.Message.MimeDocument.RootPart.Headers.FindFirst(StringTable.Get(3246));
                    if (matcher.MatchedRule == null)
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(3623), EventSeverity.Warning);
                        LogOutcome(e.MailItem, SkipReason.MissingRuleHeader);
                        return;
                    }

                    // Find returns the first rule, in list order, whose IsMatch is true, so when
                    // several rules match the earliest entry wins.
                    TransportRule rule = transportRules.Find(matcher.IsMatch);
                    if (rule == null)
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Concat(StringTable.Get(3757), matcher.MatchedRule.Value, StringTable.Get(3786)), EventSeverity.Warning);
                        LogOutcome(e.MailItem, SkipReason.RuleNotFound);
                        return;
                    }

                    EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Format(StringTable.Get(3907), rule.Name, e.MailItem.Recipients.Count), EventSeverity.Info);
                    TransportRuleCampaign campaign = PickWeightedCampaign(rule.Campaigns);
                    if (campaign == null)
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Concat(StringTable.Get(3986), rule.Name, StringTable.Get(4039)), EventSeverity.Warning);
                        LogOutcome(e.MailItem, rule.Id, SkipReason.NoCampaign);
                        return;
                    }
                    // A null banner list and an empty one are both treated as a skip.
                    if (campaign.Banners == null || campaign.Banners.Count < 1)
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Concat(StringTable.Get(3986), rule.Name, StringTable.Get(4148)), EventSeverity.Warning);
                        LogOutcome(e.MailItem, rule.Id, SkipReason.NoBanners);
                        return;
                    }

                    EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Concat(StringTable.Get(4275), campaign.Name, StringTable.Get(4320)), EventSeverity.Info);
                    if (!ValidateCampaignBanners(campaign))
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, string.Concat(StringTable.Get(4325), campaign.Name, StringTable.Get(4380)), EventSeverity.Warning);
                        LogOutcome(e.MailItem, SkipReason.InvalidBanners);
                        return;
                    }

                    // Both sequences are lazy, so imageKeys is evaluated again by each foreach
                    // below. Distinct leaves one entry per key even when several banners share an
                    // image.
                    IEnumerable<TransportRuleImageBanner> imageBanners = campaign.Banners.Where(IsLinkedTransportRuleBannerType).Select(GetImageTransportRuleBanner);
                    IEnumerable<string> imageKeys = imageBanners.Select(GetImageTransportRuleId).Distinct();
                    // Incremented before use, so numbering starts at 1. For example, with keys A
                    // and B where B's banner file ends in .png, B's name is formatted from 2 and
                    // ".png".
                    int imageIndex = 0;
                    Dictionary<string, string> imageFileNames = new Dictionary<string, string>();

                    BannerMatchContext context = new BannerMatchContext();
                    context.Rule = matcher;
                    foreach (string imageKey in imageKeys)
                    {
                        // HasImageKey reads context.ImageKey, so the key must be set before the
                        // FirstOrDefault call. The same context object is reused on every
                        // iteration.
                        context.ImageKey = imageKey;
                        imageIndex += 1;
                        TransportRuleImageBanner imageBanner = imageBanners.FirstOrDefault(context.HasImageKey);
                        string fileName;
                        // With no matching banner, the key itself is used as the file name.
                        if (imageBanner == null)
                            fileName = context.ImageKey;
                        else
                            fileName = string.Format(StringTable.Get(4417), imageIndex, Path.GetExtension(imageBanner.FileName));
                        // Add throws on a repeated key; Distinct above keeps the keys unique.
                        imageFileNames.Add(context.ImageKey, fileName);
                    }

                    // Built from the current ticks. Insert throws ArgumentOutOfRangeException if
                    // the offset exceeds the formatted length, and that exception reaches the
                    // outer catch.
                    string contentIdSuffix = DateTime.Now.Ticks.ToString(StringTable.Get(4442));
                    contentIdSuffix = string.Concat(StringTable.Get(4449), contentIdSuffix.Insert(Constants.Get(456), StringTable.Get(4452)));

                    // Nothing has been attached yet at this point, so returning here leaves the
                    // attachments untouched.
                    Encoding encoding = GetMessageEncoding(e.MailItem);
                    if (encoding == null)
                    {
                        LogOutcome(e.MailItem, SkipReason.UnknownEncoding);
                        return;
                    }
                    string htmlBody = GetMessageText(e.MailItem, encoding);
                    if (htmlBody == null)
                    {
                        LogOutcome(e.MailItem, SkipReason.EmptyBody);
                        return;
                    }

                    Dictionary<int, string> savedAttachments = new Dictionary<int, string>();
                    // Captured before SaveMailAttachment adds anything, so UpdateTnefAttachments
                    // learns whether the message had attachments beforehand.
                    bool hadAttachments = e.MailItem.Message.Attachments.Any();
                    foreach (string imageKey in imageKeys)
                    {
                        string fileName = imageFileNames[imageKey];
                        // Each entry is replaced with the name returned by SaveMailAttachment,
                        // which is the value ApplyBanner later receives. The loop iterates
                        // imageKeys, not the dictionary, so changing values here is allowed.
                        imageFileNames[imageKey] = SaveMailAttachment(e.MailItem, imageKey, fileName, contentIdSuffix, ref savedAttachments);
                    }
                    // savedAttachments is passed by reference, so the called method may have
                    // replaced it with null.
                    if (savedAttachments != null)
                    {
                        if (savedAttachments.Count > 0)
                            UpdateTnefAttachments(e.MailItem, savedAttachments, hadAttachments);
                    }

                    ApplyBanner(e.MailItem, campaign, imageFileNames, htmlBody, encoding);
                    EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(4455), EventSeverity.Info);
                    LogOutcome(e.MailItem, campaign.Id, SkipReason.None);
                }
                catch(Exception exc)
                {
                    // Exceptions are logged and swallowed. headersKept is still false here, so the
                    // finally block strips the headers.
                    EventLogger.LogException(GettersSetters.AgentName, exc, string.Concat(StringTable.Get(4520), e.MailItem.Message.MessageId, StringTable.Get(2013)));
                }
            }
            finally
            {
                // Runs after every return and after the catch, except when headersKept was set.
                if (!headersKept)
                {
                    try
                    {
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(4555), EventSeverity.Info);
                        // Both headers are removed, including the rule header read earlier, before
                        // MimeHelper.Commit is called on the message. A failure here gets its own
                        // log entry and does not escape the handler.
                        e.MailItem.Message.MimeDocument.RootPart.Headers.RemoveAll(StringTable.Get(2557));
                        e.MailItem.Message.MimeDocument.RootPart.Headers.RemoveAll(StringTable.Get(3246));
                        EventLogger.Log(StringTable.Get(3324), e.MailItem.Message.MessageId, StringTable.Get(4616), EventSeverity.Info);
                        MimeHelper.Commit(e.MailItem.Message);
                    }
                    catch(Exception exc)
                    {
                        EventLogger.LogException(GettersSetters.AgentName, exc, string.Concat(StringTable.Get(4520), e.MailItem.Message.MessageId, StringTable.Get(2013)));
                    }
                }
            }
        }
    }
}
