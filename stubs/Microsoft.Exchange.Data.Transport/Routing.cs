// Stand-in for the Exchange host API (Microsoft.Exchange.Data.Transport.Routing): the agent base class, its factory
// and the event sources, with only the members the agent calls. The Raise* methods are the host's part.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Exchange.Data.Transport.Routing
{
    public delegate void SubmittedMessageEventHandler(SubmittedMessageEventSource source, QueuedMessageEventArgs e);

    public delegate void RoutedMessageEventHandler(RoutedMessageEventSource source, QueuedMessageEventArgs e);

    public class QueuedMessageEventArgs
    {
        public QueuedMessageEventArgs(MailItem mailItem)
        {
            MailItem = mailItem;
        }

        public MailItem MailItem { get; private set; }
    }

    public class SubmittedMessageEventSource
    {
        private readonly MailItem mailItem;

        public SubmittedMessageEventSource(MailItem mailItem)
        {
            this.mailItem = mailItem;
            Forked = new List<MailItem>();
        }

        // Copies the message for the recipients that are not in the list; the mail item keeps the listed ones.
        // The copies are handed back to the host, which submits them again.
        public void Fork(IList<EnvelopeRecipient> recipients)
        {
            List<EnvelopeRecipient> others = mailItem.Recipients.Where(r => !recipients.Contains(r)).ToList();
            if (others.Count == 0)
                return;
            Forked.Add(mailItem.Copy(others));
            mailItem.Recipients.Items.RemoveAll(others.Contains);
        }

        public List<MailItem> Forked { get; private set; }
    }

    public class RoutedMessageEventSource
    {
    }

    public abstract class RoutingAgent
    {
        protected event SubmittedMessageEventHandler OnSubmittedMessage;

        protected event RoutedMessageEventHandler OnRoutedMessage;

        public void RaiseSubmittedMessage(SubmittedMessageEventSource source, QueuedMessageEventArgs e)
        {
            if (OnSubmittedMessage != null)
                OnSubmittedMessage(source, e);
        }

        public void RaiseRoutedMessage(RoutedMessageEventSource source, QueuedMessageEventArgs e)
        {
            if (OnRoutedMessage != null)
                OnRoutedMessage(source, e);
        }
    }

    public abstract class RoutingAgentFactory
    {
        public abstract RoutingAgent CreateAgent(SmtpServer server);
    }
}
