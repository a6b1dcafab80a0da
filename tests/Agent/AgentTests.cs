using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Holders;
using LordeTro.BannerTransportAgent.Classes;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using Microsoft.Exchange.Data.Transport;
using Microsoft.Exchange.Data.Transport.Routing;
using Xunit;

namespace Tests.Agent
{
    public sealed class AgentFixture
    {
        public static readonly TransportRule OfferRule = Rule("Offers", TransportRuleParameter.SUBJECT_KEYWORDS, "offer");
        public static readonly TransportRule PartnerRule = Rule("Partners", TransportRuleParameter.TARGET_RECIPIENTS, "partner.example");
        public readonly RoutingAgent Agent;

        public AgentFixture()
        {
            ConfigurationPointDouble.Rules = new List<TransportRule> { OfferRule, PartnerRule };
            ConfigurationPointDouble.Start();
            Agent = new BannerTransportAgentFactory().CreateAgent(new SmtpServer("sender.example"));
        }

        public static TransportRule Rule(string name, string parameter, string value)
        {
            TransportRuleCondition condition = new TransportRuleCondition(name, new List<TransportRuleParameter> { new TransportRuleParameter(parameter, value) });
            return new TransportRule(name, new List<TransportRuleCondition> { condition }, new List<TransportRuleCampaign> { new TransportRuleCampaign() },
                new List<TransportRuleException>(), DateTime.Now.AddDays(-1), default(DateTime), 1, true);
        }
    }

    public sealed class AgentTests : IClassFixture<AgentFixture>
    {
        private readonly RoutingAgent agent;

        public AgentTests(AgentFixture fixture)
        {
            agent = fixture.Agent;
        }

        private static MailItem Mail(string subject, string type, string body, params string[] to)
        {
            string eml = "From: a@sender.example\r\nTo: " + string.Join(", ", to) + "\r\nSubject: " + subject + "\r\nMessage-ID: <1@sender.example>\r\n" +
                "Content-Type: " + type + "; charset=utf-8\r\n\r\n" + body + "\r\n";
            return new MailItem(new MemoryStream(Encoding.UTF8.GetBytes(eml)));
        }

        private SubmittedMessageEventSource Submit(MailItem mailItem)
        {
            SubmittedMessageEventSource source = new SubmittedMessageEventSource(mailItem);
            agent.RaiseSubmittedMessage(source, new QueuedMessageEventArgs(mailItem));
            return source;
        }

        private static string Marked(MailItem mailItem)
        {
            var header = mailItem.Message.MimeDocument.RootPart.Headers.FindFirst(StringTable.Get(3246));
            return header == null ? null : header.Value;
        }

        private static string Body(MailItem mailItem)
        {
            return new StreamReader(mailItem.Message.Body.GetContentReadStream()).ReadToEnd();
        }

        [Fact]
        public void SubmittedMessageMatchingARuleIsMarked()
        {
            MailItem mailItem = Mail("Special offer", "text/html", "<html><body>\n<p>Hi</p>\n</body></html>", "b@x.example");
            Assert.Empty(Submit(mailItem).Forked);
            Assert.Equal(AgentFixture.OfferRule.RuleId.ToString(), Marked(mailItem));
        }

        [Fact]
        public void RecipientsAreForkedWhenOnlySomeMatch()
        {
            MailItem mailItem = Mail("Hello", "text/html", "<p>Hi</p>", "b@partner.example", "c@other.example");
            MailItem copy = Submit(mailItem).Forked.Single();
            Assert.Equal(new[] { "b@partner.example" }, mailItem.Recipients.Select(r => r.Address.ToString()));
            Assert.Equal(new[] { "c@other.example" }, copy.Recipients.Select(r => r.Address.ToString()));
            Assert.Equal(AgentFixture.PartnerRule.RuleId.ToString(), Marked(mailItem));
            Assert.Null(Marked(copy));
            Submit(mailItem);
            Assert.Single(mailItem.Message.MimeDocument.RootPart.Headers.FindAll(StringTable.Get(3246)));
        }

        [Theory]
        [InlineData("Special offer", "text/plain", "Hi")]
        [InlineData("Special offer", "text/html", "<p>Hi</p><span class=\"lordetro-campaign-1\">&nbsp;</span>")]
        [InlineData("Hello", "text/html", "<p>Hi</p>")]
        public void SkippedMessagesAreNotMarked(string subject, string type, string body)
        {
            MailItem mailItem = Mail(subject, type, body, "b@x.example");
            Submit(mailItem);
            Assert.Null(Marked(mailItem));
            Assert.Equal(body, Body(mailItem).TrimEnd());
        }

        [Fact]
        public void RoutedMessageWithoutLicenceKeepsItsBodyAndLosesItsMarks()
        {
            MailItem mailItem = Mail("Special offer", "text/html", "<p>Hi</p>", "b@x.example");
            Submit(mailItem);
            agent.RaiseRoutedMessage(new RoutedMessageEventSource(), new QueuedMessageEventArgs(mailItem));
            Assert.Null(Marked(mailItem));
            Assert.Empty(mailItem.Message.MimeDocument.RootPart.Headers.FindAll(StringTable.Get(2557)));
            Assert.Equal("<p>Hi</p>", Body(mailItem).TrimEnd());
        }

        [Fact]
        public void RulesAreReloadedWhenTheServiceNotifies()
        {
            List<TransportRule> rules = BannerTransportAgentCache.GetTheCache().GetTransportRules();
            Assert.Equal(2, rules.Count);
            ConfigurationPointDouble.Rules = new List<TransportRule> { AgentFixture.OfferRule, AgentFixture.PartnerRule, AgentFixture.Rule("More", "x", "y") };
            ConfigurationPointDouble.Subscribers.Single().NotifyUpdate(NotificationType.RefreshRulesConfiguration);
            for (int i = 0; i < 50 && rules.Count != 3; i++)
                Thread.Sleep(100);
            Assert.Equal(3, rules.Count);
            ConfigurationPointDouble.Rules = new List<TransportRule> { AgentFixture.OfferRule, AgentFixture.PartnerRule };
            BannerTransportAgentCache.GetTheCache().Refresh();
        }
    }
}
