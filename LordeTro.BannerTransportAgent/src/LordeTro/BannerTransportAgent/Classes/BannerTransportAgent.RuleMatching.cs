namespace LordeTro.BannerTransportAgent.Classes {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Exchange.Data.Transport.Routing;
    using LordeTro.BannerTransportAgent.ExceptionEngine;
    using Common;
    using Common.Models.Rules;
    using Holders;
    using Microsoft.Exchange.Data.Transport;
    using Shared.Infrastructure;
    using Shared.Infrastructure.Reporting;

    /// <summary>
    ///     The banner transport agent
    /// </summary>
    public sealed partial class BannerTransportAgent : RoutingAgent {

        /// <summary>
        ///     Checks whether the transport rule applies to the mail item
        /// </summary>
        /// <param name="transportRule">
        ///     The transport rule.
        /// </param>
        /// <param name="mailItem">
        ///     The mail item.
        /// </param>
        /// <param name="recipients">
        ///     The recipients.
        /// </param>
        /// <param name="phase">
        ///     The phase.
        /// </param>
        /// <returns>
        ///     Whether the transport rule applies.
        /// </returns>
        private bool MatchesTransportRule(TransportRule transportRule, MailItem mailItem, IEnumerable<EnvelopeRecipient> recipients, Phase phase) {
            const string source = "[BannerTransportAgent:BannerTransportAgent:OnMessageTriggerArgs]";
            var retValue = false;

            try {
                var exceptions = phase == Phase.All
                                     ? transportRule.Exceptions.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.All))
                                     : phase == Phase.Received ? transportRule.Exceptions.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.Received)) : transportRule.Exceptions;

                foreach (var exception in exceptions) {

                    EventLogger.Log(source, mailItem.Message.Subject, "processing 'transport exception' " + exception.Name, EventSeverity.Informational);
                    foreach (var parameter in exception.Parameters) {

                        EventLogger.Log(source, mailItem.Message.Subject, "processing 'transport exception parameter' " + parameter.Name, EventSeverity.Informational);
                        foreach (var value in parameter.Value.Split(',')) {
                            switch (parameter.Type) {
                                case ParameterType.Sender:
                                    if (EventLogger.SenderMatches(value, mailItem.Message, smtpServer)) {

                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'sender' value '" + value + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }
                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'sender' value '" + value + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Subject:
                                    if (EventLogger.SubjectMatches(value, mailItem.Message.Subject)) {

                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'subject' value '" + value + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }
                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'subject' value '" + value + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Domain:
                                    if (MatchesSenderDomain(value, mailItem)) {

                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'domain' value '" + value + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }
                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'domain' value '" + value + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Recipient:
                                    if (EventLogger.RecipientMatches(value, mailItem.Message.Subject, recipients)) {

                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'recipient' value '" + value + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }

                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'recipient' value '" + value + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                            }
                        }

                    }

                }

                var conditions = phase == Phase.All
                                     ? transportRule.Rules.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.All))
                                     : phase == Phase.Received ? transportRule.Rules.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.Received)) : transportRule.Rules;

                var conditionsMatched = 0;
                foreach (var condition in conditions) {

                    var parameterFound = false;

                    EventLogger.Log(source, mailItem.Message.Subject, "processing 'transport rule' '" + condition.Name + "'", EventSeverity.Informational);
                    foreach (var parameter in condition.Parameters) {
                        if (parameterFound)
                            break;

                        EventLogger.Log(source, mailItem.Message.Subject, "processing 'transport rule parameter' '" + parameter.Name + "'", EventSeverity.Informational);
                        foreach (var value in parameter.Value.Split(',')) {
                            if (parameterFound)
                                break;

                            switch (parameter.Type) {
                                case ParameterType.Recipient:
                                    if (EventLogger.RecipientMatches(value, mailItem.Message.Subject, recipients)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'recipient' value '" + value + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'recipient' value '" + value + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Sender:
                                    if (EventLogger.SenderMatches(value, mailItem.Message, smtpServer)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'sender' value '" + value + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'sender' value '" + value + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Subject:
                                    if (EventLogger.SubjectMatches(value, mailItem.Message.Subject)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'subject' value '" + value + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'subject' value '" + value + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Domain:
                                    if (MatchesSenderDomain(value, mailItem)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailItem.Message.Subject, "the 'domain' value '" + value + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailItem.Message.Subject, "the 'domain' value '" + value + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                            }
                        }
                    }

                    if (parameterFound)
                        conditionsMatched++;
                }

                retValue = conditionsMatched == conditions.Count();
            }
            catch (Exception exception) {
                LoggerProxy.Default.Exception(ExceptionEngineProxy.Default.Toll(), exception, string.Format("{0} for rule id {1} encountered an unexpected exception", source, transportRule.RuleId));
                retValue = false;
            }

            return retValue;
        }

    }

}
