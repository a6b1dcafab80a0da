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
        /// <param name="mailTriggerArgs">
        ///     The mail item.
        /// </param>
        /// <param name="recipients">
        ///     The recipients.
        /// </param>
        /// <param name="option">
        ///     The phase.
        /// </param>
        /// <returns>
        ///     The System.Boolean.
        /// </returns>
        private bool MatchesTransportRule(TransportRule transportRule, MailItem mailTriggerArgs, IEnumerable<EnvelopeRecipient> recipients, Phase option) {
            const string source = "[BannerTransportAgent:BannerTransportAgent:OnMessageTriggerArgs]";
            var retValue = false;

            try {
                var exceptions = option == Phase.All
                                     ? transportRule.Exceptions.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.All))
                                     : option == Phase.Received ? transportRule.Exceptions.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.Received)) : transportRule.Exceptions;

                foreach (var exception in exceptions) {

                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "processing 'transport exception' " + exception.Name, EventSeverity.Informational);
                    foreach (var parameter in exception.Parameters) {

                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "processing 'transport exception parameter' " + parameter.Name, EventSeverity.Informational);
                        foreach (var str in parameter.Value.Split(',')) {
                            switch (parameter.Type) {
                                case ParameterType.Sender:
                                    if (EventLogger.SenderMatches(str, mailTriggerArgs.Message, smtpServer)) {

                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'sender' value '" + str + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }
                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'sender' value '" + str + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Subject:
                                    if (EventLogger.SubjectMatches(str, mailTriggerArgs.Message.Subject)) {

                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'subject' value '" + str + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }
                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'subject' value '" + str + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Domain:
                                    if (MatchesSenderDomain(str, mailTriggerArgs)) {

                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'domain' value '" + str + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }
                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'domain' value '" + str + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Recipient:
                                    if (EventLogger.RecipientMatches(str, mailTriggerArgs.Message.Subject, recipients)) {

                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'recipient' value '" + str + "' of the exception has been found within the email", EventSeverity.Informational);
                                        return false;

                                    }

                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'recipient' value '" + str + "' of the exception has not been found within the email", EventSeverity.Informational);
                                    break;
                            }
                        }

                    }

                }

                var conditions = option == Phase.All
                                     ? transportRule.Rules.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.All))
                                     : option == Phase.Received ? transportRule.Rules.Where(ex => ex.Scopes.Any(scope => scope == EmailScope.Received)) : transportRule.Rules;

                var conditionsMatched = 0;
                foreach (var condition in conditions) {

                    var parameterFound = false;

                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "processing 'transport rule' '" + condition.Name + "'", EventSeverity.Informational);
                    foreach (var parameter in condition.Parameters) {
                        if (parameterFound)
                            break;

                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "processing 'transport rule parameter' '" + parameter.Name + "'", EventSeverity.Informational);
                        foreach (var str in parameter.Value.Split(',')) {
                            if (parameterFound)
                                break;

                            switch (parameter.Type) {
                                case ParameterType.Recipient:
                                    if (EventLogger.RecipientMatches(str, mailTriggerArgs.Message.Subject, recipients)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'recipient' value '" + str + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'recipient' value '" + str + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Sender:
                                    if (EventLogger.SenderMatches(str, mailTriggerArgs.Message, smtpServer)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'sender' value '" + str + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'sender' value '" + str + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Subject:
                                    if (EventLogger.SubjectMatches(str, mailTriggerArgs.Message.Subject)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'subject' value '" + str + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'subject' value '" + str + "' of the condition has not been found within the email", EventSeverity.Informational);
                                    break;
                                case ParameterType.Domain:
                                    if (MatchesSenderDomain(str, mailTriggerArgs)) {

                                        parameterFound = true;
                                        EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'domain' value '" + str + "' of the condition has been found within the email", EventSeverity.Informational);
                                        break;

                                    }

                                    EventLogger.Log(source, mailTriggerArgs.Message.Subject, "the 'domain' value '" + str + "' of the condition has not been found within the email", EventSeverity.Informational);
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
