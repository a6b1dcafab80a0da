// Example: does the Exchange transport host's part for one message file. It creates the agent through its factory,
// raises the submitted and routed events on the message (and on each copy the agent forks), and writes the result.
// Usage: BannerTransportAgentExample.exe <in.eml> <out.eml> <accepted domain>...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LordeTro.BannerTransportAgent.Classes;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Routing;

namespace BannerTransportAgentExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: BannerTransportAgentExample.exe <in.eml> <out.eml> <accepted domain>...");
                return 2;
            }

            RoutingAgent agent = new BannerTransportAgentFactory().CreateAgent(new SmtpServer(args.Skip(2).ToArray()));
            Queue<MailItem> queue = new Queue<MailItem>();
            using (FileStream input = File.OpenRead(args[0]))
                queue.Enqueue(new MailItem(input));

            for (int copy = 0; queue.Count > 0; copy++)
            {
                MailItem mailItem = queue.Dequeue();
                SubmittedMessageEventSource submitted = new SubmittedMessageEventSource(mailItem);
                agent.RaiseSubmittedMessage(submitted, new QueuedMessageEventArgs(mailItem));
                submitted.Forked.ForEach(queue.Enqueue);
                agent.RaiseRoutedMessage(new RoutedMessageEventSource(), new QueuedMessageEventArgs(mailItem));

                string output = copy == 0 ? args[1] : Path.ChangeExtension(args[1], copy + ".eml");
                using (FileStream stream = File.Create(output))
                    mailItem.Message.MimeDocument.WriteTo(stream);
                Console.WriteLine("{0}: {1}", output, string.Join(", ", mailItem.Recipients.Select(r => r.Address.ToString())));
            }
            return 0;
        }
    }
}
