using System;
using System.Collections.Generic;
using Holders;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.Shared.Infrastructure;
using Microsoft.Exchange.Data.Mime;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Routing;
using GC = LordeTro.BannerTransportAgent.Common.GlobalConst;

namespace LordeTro.BannerTransportAgent.Classes
{
    public sealed partial class BannerTransportAgent : RoutingAgent
    {
        #region [DetermineEmailMessages] Subroutines

        /// <summary>
        /// Removes every recipient listed in the agent header from the message headers.
        /// </summary>
        /// <param name="mailItem">The MailItem object containing the e-mail data.</param>
        private void DetermineEmailMessages(MailItem mailItem)
        {
            // Ignore if the MailItem object is NULL.
            if (mailItem == null) return;

            try
            {
                // Get every recipient listed in the agent header.
                foreach (var recipientSmtpAddress in this.GetMessageHeader(GC.MESSAGE_HEADER_AGENT_UBDN_HEADER, mailItem))
                {
                    EventLogger.LogMessageEvent(GC.TRANSPORT_AGENT_NAME, mailItem.Message.MessageId, $"Recipient: {recipientSmtpAddress}", EventSeverity.Information);

                    // The headers are looked up again for each recipient, so each removal works on
                    // the value the previous recipient left behind.
                    var fromHeader = mailItem.Message.MimeDocument.RootPart.Headers.FindFirst(GC.MESSAGE_SENDER_HEADER);
                    var messageIdHeader = mailItem.Message.MimeDocument.RootPart.Headers.FindFirst(GC.MESSAGE_ID_HEADER);

                    if (fromHeader != null)
                    {
                        var replacedValue = fromHeader.Value.Replace(recipientSmtpAddress, string.Empty);

                        // Both values are compared before either is changed, so the message id
                        // header is rewritten only when it held the same text as the sender
                        // header.
                        if (messageIdHeader != null && string.Equals(messageIdHeader.Value, fromHeader.Value))
                        {
                            fromHeader.Value = replacedValue;
                            messageIdHeader.Value = replacedValue;
                        }
                        else
                        {
                            fromHeader.Value = replacedValue;
                        }
                    }

                    mailItem.Message.Normalize();

                    EventLogger.LogMessageEvent(GC.TRANSPORT_AGENT_NAME, mailItem.Message.MessageId,
                        string.Format(GC.MESSAGE_RECIPIENT_REMOVED_FORMAT, recipientSmtpAddress, GC.MESSAGE_HEADER_AGENT_UBDN_HEADER), EventSeverity.Information);

                    // This runs while the loop is enumerating. That is possible only because
                    // GetMessageHeader returns its own list rather than the live headers. The
                    // result is ignored, so a failed removal does not stop the next recipient.
                    this.ApplyModifyHeader(GC.MESSAGE_HEADER_AGENT_UBDN_HEADER, recipientSmtpAddress, mailItem);
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining recipients, but the edits already made to
                // earlier ones stay on the message.
                Logger.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, GC.ERROR_DETERMINE_EMAIL_MESSAGES);
            }
        }

        /// <summary>
        /// Returns the values of the requested message header.
        /// </summary>
        /// <param name="headerName">The name of the header.</param>
        /// <param name="mailItem">The message object being accessed.</param>
        private IEnumerable<string> GetMessageHeader(string headerName, MailItem mailItem)
        {
            // The list is created first so callers always get a non-null result, which is empty on
            // bad input or failure.
            var reply = new List<string>();

            // Ensure the message object is not NULL and the header name is not empty.
            if (string.IsNullOrEmpty(headerName) || mailItem == null) return reply;

            try
            {
                // Get the list of headers.
                var headerList = mailItem.Message.MimeDocument.RootPart.Headers;
                var foundHeaders = headerList.FindAll(headerName);

                // Loop over all the found Headers.
                foreach (var foundHeader in foundHeaders)
                {
                    // Values are normalized the same way ApplyModifyHeader normalizes them, so a
                    // value read here compares equal when it is removed later.
                    reply.Add(EventLogger.NormalizeHeaderValue(foundHeader.Value));
                }

                return reply;
            }
            catch (Exception e)
            {
                Logger.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, GC.ERROR_GET_MESSAGE_HEADER);
                // Values collected before the exception are still returned.
                return reply;
            }
        }

        /// <summary>
        /// Inserts the selected Header at the top of the header collection.
        /// </summary>
        /// <param name="headerName">Header string to set within process.</param>
        /// <param name="headerValue">Header string to set within process.</param>
        /// <param name="mailItem">The MailItem object containing the email data.</param>
        /// <returns>True if the header was set, otherwise False.</returns>
        private bool SetMessageHeader(string headerName, string headerValue, MailItem mailItem)
        {
            if (string.IsNullOrEmpty(headerName) || mailItem == null) return true;

            try
            {
                var headerList = mailItem.Message.MimeDocument.RootPart.Headers;
                var firstHeader = headerList.FirstChild;

                // Create a new AsciiTextHeader
                var asciiTextHeader = new AsciiTextHeader(headerName, EventLogger.FormatHeaderValue(headerValue));

                // Insert the current Header object at the top of the collection.
                headerList.InsertBefore(asciiTextHeader, firstHeader);

                // Normalize is called after the insert so the change is written into the message
                // before it moves on.
                mailItem.Message.Normalize();

                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, GC.ERROR_SET_MESSAGE_HEADER);
                return false;
            }
        }

        /// <summary>
        /// Removes the message headers whose value matches the given value.
        /// </summary>
        /// <param name="headerName">The name of the headers to check.</param>
        /// <param name="value">The value of the headers to remove.</param>
        /// <param name="mailItem">Email message to update.</param>
        private bool ApplyModifyHeader(string headerName, string value, MailItem mailItem)
        {
            if (string.IsNullOrEmpty(headerName) || mailItem == null) return true;

            try
            {
                var headerList = mailItem.Message.MimeDocument.RootPart.Headers;
                // All matches are collected before the loop, so removing one does not disturb the
                // iteration.
                var foundHeaders = headerList.FindAll(headerName);

                foreach (var foundHeader in foundHeaders)
                {
                    // This is an exact, case-sensitive match, and every duplicate header with the
                    // value is removed, not just the first.
                    if (string.Equals(value, EventLogger.NormalizeHeaderValue(foundHeader.Value)))
                        foundHeader.RemoveFromParent();
                }

                mailItem.Message.Normalize();

                return true;
            }
            catch (Exception e)
            {
                Logger.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, GC.ERROR_REMOVE_MESSAGE_HEADER);
                return false;
            }
        }

        /// <summary>
        /// Sets the agent header when the message id matches the expected value.
        /// </summary>
        /// <param name="expectedValue">The value to compare with the message id.</param>
        /// <param name="mailItem">The MailItem object containing the email data.</param>
        /// <returns>True if the message id matched, otherwise False.</returns>
        private bool SetAgentHeaderForMessage(string expectedValue, MailItem mailItem)
        {
            if (mailItem == null) return false;

            try
            {
                var matched = true;
                var messageId = mailItem.Message.MessageId;

                // This is an ordinal, case-sensitive comparison, so ids that differ only in case
                // count as a mismatch.
                if (!string.Equals(messageId, expectedValue))
                {
                    EventLogger.LogMessageEvent(GC.TRANSPORT_AGENT_NAME, messageId, string.Concat(GC.MESSAGE_ID_MISMATCH, expectedValue), EventSeverity.Information);
                    matched = false;
                }
                else
                {
                    EventLogger.LogMessageEvent(GC.TRANSPORT_AGENT_NAME, messageId, string.Concat(GC.MESSAGE_ID_MATCH, expectedValue), EventSeverity.Information);
                    // The header result does not affect the return value, which reflects only
                    // whether the message id matched.
                    this.SetMessageHeader(GC.MESSAGE_HEADER_AGENT_UBDN_HEADER, expectedValue, mailItem);
                }

                return matched;
            }
            catch (Exception e)
            {
                Logger.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e, GC.TRANSPORT_AGENT_NAME);
                return false;
            }
        }

        #endregion

        #region [TransportRuleBanner] Supporting Routines

        private static string GetTransportRuleId(Header currentHeader)
        {
            return currentHeader.Value;
        }

        private static bool IsLinkedTransportRuleBannerType(TransportRuleBanner bannerRule)
        {
            return bannerRule.BannerType == TransportRuleBanner.TransportRuleBannerType.LINK;
        }

        private static TransportRuleImageBanner GetImageTransportRuleBanner(TransportRuleBanner bannerRule)
        {
            return bannerRule as TransportRuleImageBanner;
        }

        private static string GetImageTransportRuleId(TransportRuleImageBanner bannerRule)
        {
            return bannerRule.Id;
        }

        private static bool IsHTMLImageTransportRuleExceptionOnHtmlContent(TransportRuleException exceptionRule)
        {
            return string.Equals(exceptionRule.Content, GC.TRANSPORT_RULE_BANNER_EXCEPTION_ON_HTML) == false;
        }

        private static bool IsTextImageTransportRuleExceptionOnHtmlContent(TransportRuleException exceptionRule)
        {
            return string.Equals(exceptionRule.Content, GC.TRANSPORT_RULE_BANNER_EXCEPTION_ON_HTML);
        }

        private static bool IsTextBasedTransportRuleConditionOnHtmlContent(TransportRuleCondition conditionRule)
        {
            return string.Equals(conditionRule.AttachMatch, GC.TRANSPORT_RULE_BANNER_EXCEPTION_ON_HTML) == false;
        }

        private static bool IsHtmlBasedTransportRuleConditionOnHtmlContent(TransportRuleCondition conditionRule)
        {
            return string.Equals(conditionRule.AttachMatch, GC.TRANSPORT_RULE_BANNER_EXCEPTION_ON_HTML);
        }

        private static bool IsMarketingCampaignPlaceHolderLookupSet(TransportRuleCampaign campaignRule)
        {
            // PlaceHolderLookups must not be null, or this throws.
            return campaignRule.PlaceHolderLookups.Count > 0;
        }

        private static int GetNumberOfMarketingCampaignPlaceHolderLookups(TransportRuleCampaign campaignRule)
        {
            return campaignRule.PlaceHolderLookups.Count;
        }
        #endregion

        private sealed class RuleMatcher
        {
            public Header MatchedRule;

            public bool IsMatch(TransportRule rule)
            {
                // The rule id is turned into text and compared exactly with the raw header value,
                // so surrounding whitespace or a different case means no match. MatchedRule must be set
                // before this is called.
                return string.Equals(this.MatchedRule.Value, rule.Id.ToString());
            }
        }

        private sealed class BannerMatchContext
        {
            public RuleMatcher Rule;
            public string ImageKey;

            public bool HasImageKey(TransportRuleImageBanner bannerRule)
            {
                // This is an exact, case-sensitive comparison, and a null ImageKey matches
                // only a null Id.
                return string.Equals(bannerRule.Id, this.ImageKey);
            }
        }
    }
}
