namespace LordeTro.Shared.Domain
{
    using LordeTro.Shared.Domain.PowerShell;

    /// <summary>
    /// The search cmdlets that the PowerShell searcher treats in their own way.
    /// </summary>
    public static class Constants
    {
        public const string ManageGroupMemberCmdlet = PsConsts.EXCH_GET_DISTRIBUTION_GROUP_MEMBER;

        public const string ConnectMailboxDatabaseCmdlet = PsConsts.EXCH_GET_MAILBOX_DATABASE;

        public const string MoveMailboxCmdlet = PsConsts.EXCH_MOVE_MAILBOX;

        public const string AdSyncCmdlet = "Get-ADSyncConnector";

        public const int GenericErrorMessageID = 1000;
    }
}
