// Stand-in for the Exchange host API (Microsoft.Exchange.Data.Transport): only the members the agent calls,
// plus the constructors the host's part needs (the host itself is not rebuilt).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Exchange.Data.Transport.Email;

namespace Microsoft.Exchange.Data.Transport
{
    public struct RoutingAddress
    {
        private readonly string address;

        public RoutingAddress(string address)
        {
            this.address = address;
        }

        public string DomainPart
        {
            get { return address == null ? null : address.Substring(address.LastIndexOf('@') + 1); }
        }

        public override string ToString()
        {
            return address;
        }
    }

    public class AcceptedDomain
    {
        public AcceptedDomain(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class AcceptedDomainCollection : IEnumerable<AcceptedDomain>
    {
        private readonly List<AcceptedDomain> domains;

        public AcceptedDomainCollection(IEnumerable<string> names)
        {
            domains = names.Select(n => new AcceptedDomain(n)).ToList();
        }

        public AcceptedDomain Find(string domainName)
        {
            return domains.FirstOrDefault(d => string.Equals(d.Name, domainName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator<AcceptedDomain> GetEnumerator()
        {
            return domains.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SmtpServer
    {
        public SmtpServer(params string[] acceptedDomains)
        {
            AcceptedDomains = new AcceptedDomainCollection(acceptedDomains);
        }

        public AcceptedDomainCollection AcceptedDomains { get; private set; }
    }

    public class EnvelopeRecipient
    {
        public EnvelopeRecipient(RoutingAddress address)
        {
            Address = address;
        }

        public RoutingAddress Address { get; private set; }
    }

    public class EnvelopeRecipientCollection : IEnumerable<EnvelopeRecipient>
    {
        internal readonly List<EnvelopeRecipient> Items;

        internal EnvelopeRecipientCollection(IEnumerable<EnvelopeRecipient> recipients)
        {
            Items = recipients.ToList();
        }

        public int Count { get { return Items.Count; } }

        public IEnumerator<EnvelopeRecipient> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class MailItem
    {
        // The host's part: the envelope recipients are those the message names (To, Cc, Bcc).
        public MailItem(Stream mimeStream) : this(MimeKit.MimeMessage.Load(mimeStream), null)
        {
        }

        internal MailItem(MimeKit.MimeMessage message, IEnumerable<EnvelopeRecipient> recipients)
        {
            Message = new EmailMessage(message);
            Recipients = new EnvelopeRecipientCollection(recipients ??
                message.GetRecipients().Select(m => new EnvelopeRecipient(new RoutingAddress(m.Address))));
        }

        public EmailMessage Message { get; private set; }

        public EnvelopeRecipientCollection Recipients { get; private set; }

        public RoutingAddress FromAddress
        {
            get { return new RoutingAddress(Message.From == null ? null : Message.From.SmtpAddress); }
        }

        // The host's part: a copy of the message for the given recipients (used by Fork).
        internal MailItem Copy(IEnumerable<EnvelopeRecipient> recipients)
        {
            MemoryStream stream = new MemoryStream();
            Message.MimeDocument.WriteTo(stream);
            stream.Position = 0;
            return new MailItem(MimeKit.MimeMessage.Load(stream), recipients);
        }
    }
}
