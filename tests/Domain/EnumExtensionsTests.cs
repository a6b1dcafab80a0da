using LordeTro.Shared.Domain;
using Xunit;

namespace Tests.Domain
{
    public class DomainEnumExtensionsTests
    {
        [Fact]
        public void ConvertsDirectoryAndRecipientNamesBothWays()
        {
            Assert.Equal("domainDNS", ObjectClasses.DomainDNS.ToClassName());
            Assert.Equal(ObjectClasses.DomainDNS, "domainDNS".ToObjectClass());
            Assert.Equal(ObjectClasses.Unknown, "printer".ToObjectClass());
            Assert.Equal(ObjectClasses.Storage, RecipientType.RoomMailbox.ToObjectClass());
            Assert.Equal(RecipientType.SharedMailbox, RecipientType.SharedMailbox.ToRecipientTypeString().ToRecipientType());
            Assert.Equal(RecipientTypeDetails.GuestMailUser, "GuestMailUser".ToRecipientTypeDetails());
            Assert.Equal(string.Empty, RecipientTypeDetails.LegacyMailbox.ToRecipientTypeDetailsString());
        }
    }
}
