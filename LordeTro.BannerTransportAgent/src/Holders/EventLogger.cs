using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using LordeTro.Shared.Infrastructure;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Email;

namespace Holders
{
    /// <summary>
    /// The agent's log and the matching helpers of its rules. Log lines go to the shared Logger.
    /// </summary>
    public static class EventLogger
    {
        public static void Log(string source, string messageId, string message, EventSeverity severity)
        {
            Logger.Instance.WriteToLogFile(string.Format("{0} [{1}] {2}", source, messageId, message), severity);
        }

        public static void LogTrace(string source, string messageId, string message, EventSeverity severity)
        {
            Log(source, messageId, message, severity);
        }

        public static void LogSeverityEvent(string source, string subject, string message, EventSeverity severity)
        {
            Log(source, subject, message, severity);
        }

        public static void LogMessageEvent(string source, string messageId, string message, EventSeverity severity)
        {
            Log(source, messageId, message, severity);
        }

        public static void EnqueueLogMessage(string source, string message, EventSeverity severity, int eventId)
        {
            Logger.Instance.WriteToLogFile(source + ": " + message, severity);
            Logger.Instance.WriteToEventViewer(source + ": " + message, severity, eventId);
        }

        public static void LogException(string source, Exception exception, string message)
        {
            Logger.Instance.WriteException(exception, source + ": " + message);
        }

        public static void LogAgentEvent(string source, string message, EventSeverity severity)
        {
            Logger.Instance.WriteToLogFile(source + ": " + message, severity);
        }

        public static void LogAgentEvent(string source, string message, EventSeverity severity, int eventId)
        {
            EnqueueLogMessage(source, message, severity, eventId);
        }

        public static void LogAgentEventError(string source, Exception exception, string message, EventSeverity severity = EventSeverity.Error)
        {
            Logger.Instance.WriteException(exception, source + ": " + message, severity);
        }

        /// <summary>
        /// Whether the value is the address the message comes from.
        /// </summary>
        public static bool SenderMatches(string value, EmailMessage message, SmtpServer server)
        {
            return message.From != null && string.Equals(value.Trim(), message.From.SmtpAddress, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whether the value is a word or phrase of the subject.
        /// </summary>
        public static bool SubjectMatches(string value, string subject)
        {
            return value.Trim().Length > 0 && subject != null && subject.IndexOf(value.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Whether the value is the address or the domain of one of the recipients; none are given before the recipient phase.
        /// </summary>
        public static bool RecipientMatches(string value, string subject, IEnumerable<EnvelopeRecipient> recipients)
        {
            string target = value.Trim().TrimStart('@');
            return recipients != null && recipients.Any(r =>
                string.Equals(target, r.Address.ToString(), StringComparison.OrdinalIgnoreCase) ||
                string.Equals(target, r.Address.DomainPart, StringComparison.OrdinalIgnoreCase));
        }

        public static string NormalizeHeaderValue(string value)
        {
            return value == null ? string.Empty : value.Trim();
        }

        public static string FormatHeaderValue(string value)
        {
            return NormalizeHeaderValue(value);
        }

        /// <summary>
        /// Reads a setting of the agent's own settings file (the assembly's .config).
        /// </summary>
        public static string GetConfigValue(string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(EventLogger).Assembly.Location);
            KeyValueConfigurationElement setting = config.AppSettings.Settings[key];
            return setting == null ? null : setting.Value;
        }
    }
}
