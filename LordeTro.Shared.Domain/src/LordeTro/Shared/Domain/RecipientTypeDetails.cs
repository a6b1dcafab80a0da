namespace LordeTro.Shared.Domain
{
    /// <summary>
    /// The "detailed" recipient type values
    /// </summary>
    public enum RecipientTypeDetails
    {
        // Not a valid Exchange recipient type
        Unknown = 0,

        // Contains user, group, and contact objects in the directory that are Exchange mailbox enabled
        UserMailbox,
        
        // Contains users, groups, and contacts objects in the directory that are mail-enabled but not mailbox-enabled
        MailUser,
        
        // Objects that are represented outside the Exchange organization
        MailContact,
        
        // Mail-enabled group for distributing
        MailUniversalDistributionGroup,
        
        // Mail-enabled group that can be used for distributing and granting permissions
        MailUniversalSecurityGroup,
        
        // Mail-enabled Exchange Recipient
        DynamicDistributionGroup,
        
        // Contains resource mailboxes for booking conference rooms such as computer rooms
        RoomMailbox,
        
        // Contains mailboxes that are accessed by several users
        SharedMailbox,
        
        // Contains resource mailboxes for booking projectors, microphones, and other portable equipment
        EquipmentMailbox,

        /// <summary>
        /// Contains the special administrative mailboxes created for the Exchange administrators
        /// </summary>
        DiscoveryMailbox,

        /// <summary>
        /// Represent users with on-premises Active Directory accounts who have been migrated to Exchange Online
        /// </summary>
        RemoteUserMailbox,
        
        /// <summary>
        /// Contains the remote resource mailboxes for booking conference rooms in Exchange Online
        /// </summary>
        RemoteRoomMailbox,
        
        /// <summary>
        /// Contains the remote resource mailboxes for booking equipment in Exchange Online
        /// </summary>
        RemoteEquipmentMailbox,

        /// <summary>
        /// A valid Exchange object that is Exchange Version 6, such as Exchange Server 2003, Exchange 2000, or Legacy Exchange
        /// </summary>
        LegacyMailbox,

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
        MailboxPlan,
        NonUniversalGroup,
        GroupMailbox,
        GuestMailUser,
        LinkedMailUser,
    }
}
