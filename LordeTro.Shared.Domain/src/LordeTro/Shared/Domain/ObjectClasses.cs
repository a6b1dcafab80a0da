namespace LordeTro.Shared.Domain
{
	public enum ObjectClasses
	{
		Unknown = 0,
		User = 1,
		Group = 2,
		Contact = 3,
		Computer = 4,
		DynamicDistributionList = 5,
		OrganizationUnit = 6,
		Container = 7,
		Domain = 8,
        /// <summary>AD containers e.g. Users</summary>
        BuiltIn = 9,
        /// <summary>An Active Directory group policy e.g. Default Domain Policy</summary>
        Policy = 10,
        InetOrgPerson = 11,
        Site = 12,
        DomainDNS = 13,
        Storage = 14,
        MailboxName = 15,
        SpecialMailbox = 16,
        DistributionGroup = 17,
        MailUser = 18,
	}
}
