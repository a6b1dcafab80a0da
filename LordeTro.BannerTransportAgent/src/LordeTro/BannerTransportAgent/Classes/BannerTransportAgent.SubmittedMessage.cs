/*
 * Decides, for each message submitted to this Exchange routing agent, whether a transport rule
 * applies, and records the outcome in message headers. The handler runs a chain of early exits
 * based on agent status, sender domain, loaded rules, body format and an existing banner marker.
 * It then walks the rules in order, stamping a header for each rule it evaluates. The first rule
 * that matches at least one recipient gets a second header and ends the walk. When only some
 * recipients match, the message is split with Fork.
 */
namespace LordeTro.BannerTransportAgent.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Common.Interfaces;
    using Common.Models.Configuration;
    using Common.Models.Rules;
    using Holders;
    using Microsoft.Exchange.Data.Mime;
    using Microsoft.Exchange.Data.Transport;
    using Microsoft.Exchange.Data.Transport.Routing;
    using LordeTro.Shared.Infrastructure;

    public sealed partial class BannerTransportAgent : RoutingAgent
    {
        /// <summary>
        /// Rules are evaluated in two passes: one at message level with a null recipient list, then
        /// one per recipient, each in its own single-item list.
        /// </summary>
        private void HandleSubmittedMessage(SubmittedMessageEventSource eventSource, QueuedMessageEventArgs eventArgs)
        {
            try
            {
                // A specific runtime status stops all processing; only the status message is
                // logged, through Logger rather than the per-message trace.
                if ((int)_runtimeStatus == Constants.Get(252))
                {
                    Logger.LogEvent(_agentTag, _runtimeStatus.GetMessage(), (EventSeverity)Constants.Get(256), Constants.Get(260));
                    return;
                }

                EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2053), (EventSeverity)Constants.Get(264));

                if (!CanProcessMessage(eventArgs.MailItem))
                {
                    EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2150), (EventSeverity)Constants.Get(268));
                    return;
                }

                // Messages that fail the sender-domain check return without a trace entry, unlike
                // the other early exits.
                if (!IsFromAcceptedDomain(eventArgs.MailItem))
                {
                    return;
                }

                if (transportRules == null || transportRules.Count == 0)
                {
                    EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, string.Empty, (EventSeverity)Constants.Get(272));
                    return;
                }

                // Only one body format is processed; any other format is skipped without changes.
                if ((int)eventArgs.MailItem.Message.Body.BodyFormat != Constants.Get(276))
                {
                    EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2265), (EventSeverity)Constants.Get(280));
                    return;
                }

                // An existing banner marker means the message was already handled, so nothing is
                // added a second time.
                if (ContainsBannerMarker(eventArgs.MailItem))
                {
                    EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2360), (EventSeverity)Constants.Get(284));
                    return;
                }

                EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2459) + eventArgs.MailItem.Recipients.Count + StringTable.Get(2528), (EventSeverity)Constants.Get(288));

                var messageHeaders = eventArgs.MailItem.Message.MimeDocument.RootPart.Headers;
                // This collects the values of the header that records rules already evaluated, so
                // a rule seen in an earlier pass is skipped instead of stamped again.
                var headerValues = messageHeaders.FindAll(StringTable.Get(2557)).Select(h => h.Value);

                foreach (var rule in transportRules)
                {
                    if (ContainsItem(headerValues, rule.RootHeader.ToString()))
                    {
                        EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2594) + rule.Name + StringTable.Get(2607), (EventSeverity)Constants.Get(292));
                        continue;
                    }

                    EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2702) + rule.Name, (EventSeverity)Constants.Get(296));

                    // New headers are appended after the current last header, so the original
                    // header order is kept.
                    var appendPoint = messageHeaders.LastChild;
                    // The stamp is written before the enabled, date and match checks, so a rule is
                    // marked as seen even when it does not apply.
                    var textHeader = new TextHeader(StringTable.Get(2557), rule.RootHeader.ToString());
                    messageHeaders.InsertAfter(textHeader, appendPoint);

                    if (!rule.IsEnabled)
                    {
                        EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2737) + rule.Name, (EventSeverity)Constants.Get(300));
                    }
                    else if (!rule.IsInDateRange)
                    {
                        EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2780) + rule.Name, (EventSeverity)Constants.Get(304));
                    }
                    else if (!MatchesTransportRule(rule, eventArgs.MailItem, null, (Phase)Constants.Get(308)))
                    {
                        EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2594) + rule.Name + StringTable.Get(2831), (EventSeverity)Constants.Get(312));
                    }
                    else
                    {
                        EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2908) + rule.Name + StringTable.Get(2975), (EventSeverity)Constants.Get(316));
                        // This collects only the recipients for which the rule matches on its own.
                        var envelopeRecipients = new List<EnvelopeRecipient>();

                        foreach (var envelopeRecipient in eventArgs.MailItem.Recipients)
                        {
                            var recipients = new List<EnvelopeRecipient> { envelopeRecipient };

                            if (!MatchesTransportRule(rule, eventArgs.MailItem, recipients, (Phase)Constants.Get(320)))
                            {
                                continue;
                            }

                            EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(3054) + rule.Name, (EventSeverity)Constants.Get(324));

                            envelopeRecipients.Add(envelopeRecipient);
                        }

                        // The message matched as a whole, but no single recipient matched, so the
                        // next rule is tried.
                        if (!envelopeRecipients.Any())
                        {
                            EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(2594) + rule.Name + StringTable.Get(2831), (EventSeverity)Constants.Get(328));
                            continue;
                        }

                        // Fork is called only for a proper subset of recipients; when every
                        // recipient matches, the message stays whole. For example, with 3
                        // recipients and 2 matches, Fork receives those 2.
                        if (envelopeRecipients.Count < eventArgs.MailItem.Recipients.Count)
                        {
                            EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(3101) + envelopeRecipients.Count + StringTable.Get(2528), (EventSeverity)Constants.Get(332));
                            eventSource.Fork(envelopeRecipients);
                        }
                        else
                        {
                            EventLogger.LogTrace(StringTable.Get(2016), eventArgs.MailItem.Message.MessageId, StringTable.Get(3142) + envelopeRecipients.Count + StringTable.Get(3179), (EventSeverity)Constants.Get(336));
                        }

                        // This second header, under a different name, marks the rule that matched.
                        // It goes on the header collection captured before any fork.
                        var appendPoint2 = messageHeaders.LastChild;
                        var textHeader2 = new TextHeader(StringTable.Get(3246), rule.RootHeader.ToString());
                        messageHeaders.InsertAfter(textHeader2, appendPoint2);
                        // Stopping here means that at most one rule takes effect per pass of this
                        // handler.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the message id and swallowed, so a failure never
                // stops the message from moving through transport. Any headers already inserted
                // stay in place.
                Logger.LogError(_agentTag, ex, StringTable.Get(3283) + eventArgs.MailItem.Message.MessageId + StringTable.Get(2013));
            }
        }
    }
}
