namespace LordeTro.Shared.Domain
{
	/// <summary>
	/// The "general" (legacy) Exchange recipient type values.  There is also the more detailed recipient type details 
	/// enum available, but due to compatibility issues Exchange chose not to use that as the main recipienttype enum.
	/// </summary>
	public enum RecipientType
	{
		// A recipient other then a valid Exchange Object. (E.g. someone just added to AD with a distribution list or user type)
		Unknown = 0,

		// Recipient is a valid User Mailbox
		UserMailbox,
	
		// Recipient is an Exchange 2007 mail-user.  A user that is mail-enabled with an external/outside-of-premises mail address to Exchange
		MailUser,
		
		// Recipient is an Exchange 2007 Recipient that is mail-enabled with an external/outside-of-premises mail address
		MailContact,
		
		// Recipient is Mail Enabled Universal Distribution Group
		MailUniversalDistributionGroup,
		
		// Recipient is Mail Enabled Universal Security Group
		MailUniversalSecurityGroup,
		
		// Recipient is a Dynamic Distribution Group
		DynamicDistributionGroup,
		
		/// <summary>
		/// Windows User account that doesn't have mailbox or mail enabled for Exchange
		/// </summary>
		NonExchangeUser,

		/// <summary>
		/// An AD Contact that doesn't have an SMTP address
		/// </summary>
		NonExchangeContact,

		/// <summary>
		/// A group that doesn't have an SMTP address
		/// </summary>
		NonExchangeGroup,

		GenericUser,

		Mailbox,

		MailboxPlan,

		Group,

		SharedMailbox,

		RoomMailbox,

		DiscoveryMailbox,

		EquipmentMailbox,
	}
}
