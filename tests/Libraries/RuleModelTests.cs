using System;
using System.Linq;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.BannerTransportAgent.Common.Models.Configuration;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using Xunit;

namespace Tests.Libraries
{
    public class RuleModelTests
    {
        [Fact]
        public void ParameterTypeFollowsItsName()
        {
            var parameter = new TransportRuleParameter(TransportRuleParameter.SUBJECT_KEYWORDS, "sale");
            Assert.Equal(ParameterType.BlockedSubjectKeywords, parameter.Type);
            parameter.Type = ParameterType.RecipientDomainsAndEmails;
            Assert.Equal(TransportRuleParameter.TARGET_RECIPIENTS, parameter.Name);
            Assert.Equal(ParameterType.Sender, new TransportRuleParameter("other", "").Type);
        }

        [Theory]
        [InlineData(AbsolutePosition.TopLeft, VerticalPosition.Top, HorizontalPosition.Left)]
        [InlineData(AbsolutePosition.SideRight, VerticalPosition.Middle, HorizontalPosition.Right)]
        [InlineData(AbsolutePosition.BottomCenter, VerticalPosition.Bottom, HorizontalPosition.Center)]
        [InlineData(AbsolutePosition.FullScreen, VerticalPosition.None, HorizontalPosition.None)]
        public void BannerPositionSplitsIntoVerticalAndHorizontal(AbsolutePosition position, VerticalPosition vertical, HorizontalPosition horizontal)
        {
            var banner = new TransportRuleTextBanner(position, "t", "", "", "", true);
            Assert.Equal(vertical, banner.VerticalPosition);
            Assert.Equal(horizontal, banner.HorizontalPosition);
        }

        [Fact]
        public void ImageBannerLinkGetsTrackingQueryOnlyWhenAnalyticsAreOnAndTheLinkIsHttp()
        {
            Guid campaign = Guid.NewGuid();
            var banner = new TransportRuleImageBanner(AbsolutePosition.TopLeft, "a.png", "a.png", "http://shop.example/p?x=1", false);

            string tracked = banner.GetHtml(false, campaign, "Winter sale", true);
            Assert.Contains("href=\"http://shop.example/p?x=1&utm_source=Banner_" + campaign.ToString("N") + "&utm_medium=EDAA&utm_campaign=Winter+sale\"", tracked);
            Assert.Contains("src=\"cid:a.png\"", tracked);
            Assert.Contains("Powered by", tracked);

            Assert.Contains("href=\"http://shop.example/p?x=1\"", banner.GetHtml(false, campaign, "Winter sale", false));
            banner.Link = "javascript:void(0);";
            Assert.Contains("href=\"javascript:void(0);\"", banner.GetHtml(false, campaign, "Winter sale", true));
        }

        [Fact]
        public void TextBannerWithoutSecondLineOrLinkShowsPoweredBy()
        {
            var banner = new TransportRuleTextBanner(AbsolutePosition.TopLeft, "Winter sale", "Half price", null, null, false);

            string html = banner.GetHtml(false, Guid.NewGuid(), "Winter sale", false);

            Assert.Contains("Half price<br/>", html);
            Assert.Contains(">Powered by", html);
            Assert.DoesNotContain("{0}", html);
        }

        [Fact]
        public void RuleIsValidOnlyBetweenItsDates()
        {
            var rule = new TransportRule { StartDate = DateTime.Now.AddDays(-1), EndDate = DateTime.Now.AddDays(1) };
            Assert.True(rule.IsDateValidNow());
            rule.EndDate = DateTime.Now.AddMinutes(-1);
            Assert.False(rule.IsDateValidNow());
        }

        [Fact]
        public void DefaultSecurityLeavesDenySendAdministrationAndRuleEditingOutOfEveryone()
        {
            var security = new SecurityConfiguration();
            Assert.Equal(new[] { "!Everyone", "!Nobody", "Administrator" }, security.Groups.Select(g => g.Name));
            Assert.DoesNotContain(Permission.DenySend, security.Groups[0].Permissions);
            Assert.DoesNotContain(Permission.Administration, security.Groups[0].Permissions);
            Assert.DoesNotContain(Permission.EditRules, security.Groups[0].Permissions);
            Assert.Contains(Permission.Send, security.Groups[0].Permissions);
            Assert.Empty(new SecurityConfiguration(false).Groups);
        }

        [Fact]
        public void DefaultBannerLimitsCoverEveryPosition()
        {
            var limits = new BannerLimits(true).DimensionsLimits;
            Assert.Equal(9, limits.Select(l => l.Position).Distinct().Count());
            var top = limits.First(l => l.Position == AbsolutePosition.TopCenter);
            Assert.Equal(new[] { 968, int.MaxValue, 20, 120 }, new[] { top.MinWidth, top.MaxWidth, top.MinHeight, top.MaxHeight });
            Assert.Empty(new BannerLimits().DimensionsLimits);
        }

        [Theory]
        [InlineData("nnjohn", UserType.MailUser)]
        [InlineData("omstaff", UserType.Group)]
        [InlineData("x", UserType.Unknown)]
        [InlineData("zzname", UserType.Unknown)]
        public void UserTypeComesFromTheTwoCharacterPrefix(string value, UserType expected)
        {
            Assert.Equal(expected, value.GetUserType());
            Assert.Equal(expected == UserType.Unknown ? "" : value.Substring(0, 2), expected.To2CharCode());
        }

        [Fact]
        public void PermissionsHaveFriendlyNames()
        {
            Assert.Equal("modify global config", Permission.ModifyGlobalConfig.FriendlyName());
            Assert.Equal("Send", Permission.Send.FriendlyName());
        }
    }
}
