using System;
using System.Linq;

namespace LordeTro.Shared.Domain.PowerShell
{
    public sealed class PsConsts
    {
        #region General Constants

        public const string TRUE_STRING = "True"; //$NON-NLS-$
        public const string FALSE_STRING = "False"; //$NON-NLS-$

        #endregion

        #region Exchange Server Versions

        public const string SERVER_VERSION = "ExchangeTasksServerVersion";

        #endregion

        #region PowerShell Command Parameters

        //http://technet.microsoft.com/en-us/library/bb125187(v=exchg.150).aspx
        /// <summary>-AcceptLargeDataLoss</summary>
        public const string ACCEPT_LARGE_DATA_LOSS = "AcceptLargeDataLoss"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa998306(v=exchg.160).aspx
        /// <summary>-ActiveSyncMailbox</summary>
        public const string ACTIVESYNC_MAILBOX = "Mailbox"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dn296510%28v=exchg.160%29.aspx
        /// <summary>Anti-Spam Bypass Switch</summary>
        public const string ANTISPAM_BYPASS = "AntispamBypassEnabled"; //$NON-NLS-$
        /// <summary>Anti-Spam Delete Enabled</summary>
        public const string ANTISPAM_SCL_DELETE_ENABLED = "SCLDeleteEnabled"; //$NON-NLS-$
        /// <summary>Anti-Spam Delete Scale (1 - 9)</summary>
        public const string ANTISPAM_SCL_DELETE_THRESHOLD = "SCLDeleteThreshold"; //$NON-NLS-$
        /// <summary>Anti-Spam Junk Folder Enabled</summary>
        public const string ANTISPAM_SCL_JUNK_ENABLED = "SCLJunkEnabled"; //$NON-NLS-$
        /// <summary>Anti-Spam Junk Folder Scale (1 - 9)</summary>
        public const string ANTISPAM_SCL_JUNK_THRESHOLD = "SCLJunkThreshold"; //$NON-NLS-$
        /// <summary>Anti-Spam Quarantine Enabled</summary>
        public const string ANTISPAM_SCL_QUARANTINE_ENABLED = "SCLQuarantineEnabled"; //$NON-NLS-$
        /// <summary>Anti-Spam Quarantine Scale (1 - 9)</summary>
        public const string ANTISPAM_SCL_QUARANTINE_THRESHOLD = "SCLQuarantineThreshold"; //$NON-NLS-$
        /// <summary>Anti-Spam Quarantine Rejected Enabled</summary>
        public const string ANTISPAM_SCL_REJECT_ENABLED = "SCLRejectEnabled"; //$NON-NLS-$
        /// <summary>Anti-Spam Quarantine Rejected Scale (1 - 9)</summary>
        public const string ANTISPAM_SCL_REJECT_THRESHOLD = "SCLRejectThreshold"; //$NON-NLS-$

        /// <summary>-ArchiveDomain</summary>
        public const string ARCHIVE_DOMAIN = "ArchiveDomain"; //$NON-NLS-$
        /// <summary>-ArchiveOnly</summary>
        public const string ARCHIVE_ONLY = "ArchiveOnly"; //$NON-NLS-$
        /// <summary>-ArchiveTargetDatabase</summary>
        public const string ARCHIVE_TARGET_DATABASE = "ArchiveTargetDatabase"; //$NON-NLS-$

        /// <summary>Autodetect Values</summary>
        public const string AUTO = "Auto"; //$NON-NLS-$

        /// <summary>-BypassSecurityGroupManagerCheck</summary>
        public const string BYPASS_GROUP_MANAGER_CHECK = "BypassSecurityGroupManagerCheck"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/jj215689(v=exchg.150).aspx
        /// <summary>-DefaultReminderTime</summary>
        public const string CALENDAR_DEFAULT_REMINDERS_TIME = "DefaultReminderTime"; //$NON-NLS-$
        /// <summary>-RemindersEnabled</summary>
        public const string CALENDAR_REMINDERS_ENABLED = "RemindersEnabled"; //$NON-NLS-$
        /// <summary>-CalendarRepairDisabled</summary>
        public const string CALENDAR_REPAIR_DISABLED = "CalendarRepairDisabled"; //$NON-NLS-$

        /// <summary>-Confirm</summary>
        public const string CONFIRM = "Confirm"; //$NON-NLS-$
        /// <summary>-Credential</summary>
        public const string CREDENTIAL = "Credential"; //$NON-NLS-$

        /// <summary>-CustomAttribute1</summary>
        public const string CUSTOM_ATTRIBUTE1 = "CustomAttribute1"; //$NON-NLS-$
        /// <summary>-CustomAttribute10</summary>
        public const string CUSTOM_ATTRIBUTE10 = "CustomAttribute10"; //$NON-NLS-$
        /// <summary>-CustomAttribute11</summary>
        public const string CUSTOM_ATTRIBUTE11 = "CustomAttribute11"; //$NON-NLS-$
        /// <summary>-CustomAttribute12</summary>
        public const string CUSTOM_ATTRIBUTE12 = "CustomAttribute12"; //$NON-NLS-$
        /// <summary>-CustomAttribute13</summary>
        public const string CUSTOM_ATTRIBUTE13 = "CustomAttribute13"; //$NON-NLS-$
        /// <summary>-CustomAttribute14</summary>
        public const string CUSTOM_ATTRIBUTE14 = "CustomAttribute14"; //$NON-NLS-$
        /// <summary>-CustomAttribute15</summary>
        public const string CUSTOM_ATTRIBUTE15 = "CustomAttribute15"; //$NON-NLS-$
        /// <summary>-CustomAttribute2</summary>
        public const string CUSTOM_ATTRIBUTE2 = "CustomAttribute2"; //$NON-NLS-$
        /// <summary>-CustomAttribute3</summary>
        public const string CUSTOM_ATTRIBUTE3 = "CustomAttribute3"; //$NON-NLS-$
        /// <summary>-CustomAttribute4</summary>
        public const string CUSTOM_ATTRIBUTE4 = "CustomAttribute4"; //$NON-NLS-$
        /// <summary>-CustomAttribute5</summary>
        public const string CUSTOM_ATTRIBUTE5 = "CustomAttribute5"; //$NON-NLS-$
        /// <summary>-CustomAttribute6</summary>
        public const string CUSTOM_ATTRIBUTE6 = "CustomAttribute6"; //$NON-NLS-$
        /// <summary>-CustomAttribute7</summary>
        public const string CUSTOM_ATTRIBUTE7 = "CustomAttribute7"; //$NON-NLS-$
        /// <summary>-CustomAttribute8</summary>
        public const string CUSTOM_ATTRIBUTE8 = "CustomAttribute8"; //$NON-NLS-$
        /// <summary>-CustomAttribute9</summary>
        public const string CUSTOM_ATTRIBUTE9 = "CustomAttribute9"; //$NON-NLS-$

        /// <summary>-Database</summary>
        public const string DATABASE = "Database"; //$NON-NLS-$

        /// <summary>-DeliverToMailboxAndForward</summary>
        public const string DELIVERY_OPTIONS_FORWARD_SAVE = "DeliverToMailboxAndForward"; //$NON-NLS-$
        /// <summary>-ForwardingAddress</summary>
        public const string DELIVERY_OPTIONS_FORWARDING = "ForwardingAddress"; //$NON-NLS-$
        /// <summary>-RecipientLimits</summary>
        public const string DELIVERY_OPTIONS_MAX_RECIPIENTS = "RecipientLimits"; //$NON-NLS-$
        /// <summary>-GrantSendOnBehalfTo</summary>
        public const string DELIVERY_OPTIONS_SEND_ON_BEHALF = "GrantSendOnBehalfTo"; //$NON-NLS-$

        /// <summary>-AcceptMessagesOnlyFromDLMembers</summary>
        public const string DELIVERY_RESTRICTION_ACCEPT_DL = "AcceptmessagesOnlyFromDLMembers"; //$NON-NLS-$
        /// <summary>-AcceptMessagesOnlyFrom</summary>
        public const string DELIVERY_RESTRICTION_ACCEPT_FROM = "AcceptmessagesOnlyFrom"; //$NON-NLS-$
        /// <summary>-RejectMessagesFromDLMembers</summary>
        public const string DELIVERY_RESTRICTION_REJECT_DL = "RejectmessagesFromDLMembers"; //$NON-NLS-$
        /// <summary>-RejectMessagesFrom</summary>
        public const string DELIVERY_RESTRICTION_REJECT_FROM = "RejectmessagesFrom"; //$NON-NLS-$
        /// <summary>-RequireSenderAuthenticationEnabled</summary>
        public const string DELIVERY_RESTRICTION_REQUIRE_AUTHENTICATION = "RequireSenderAuthenticationEnabled"; //$NON-NLS-$
        /// <summary>-DisabledPlans</summary>
        public const string DISABLED_PLANS = "DisabledPlans"; //$NON-NLS-$

        /// <summary>-DistinguishedName</summary>
        public const string DISTINGUISHED_NAME = "DistinguishedName"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/ee248766(v=exchg.150).aspx
        /// <summary>-ConditionalCompany</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_COMPANY = "ConditionalCompany"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute1</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM1 = "ConditionalCustomAttribute1"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute10</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM10 = "ConditionalCustomAttribute10"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute11</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM11 = "ConditionalCustomAttribute11"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute12</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM12 = "ConditionalCustomAttribute12"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute13</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM13 = "ConditionalCustomAttribute13"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute14</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM14 = "ConditionalCustomAttribute14"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute15</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM15 = "ConditionalCustomAttribute15"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute2</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM2 = "ConditionalCustomAttribute2"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute3</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM3 = "ConditionalCustomAttribute3"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute4</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM4 = "ConditionalCustomAttribute4"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute5</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM5 = "ConditionalCustomAttribute5"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute6</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM6 = "ConditionalCustomAttribute6"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute7</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM7 = "ConditionalCustomAttribute7"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute8</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM8 = "ConditionalCustomAttribute8"; //$NON-NLS-$
        /// <summary>-ConditionalCustomAttribute9</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_CUSTOM9 = "ConditionalCustomAttribute9"; //$NON-NLS-$
        /// <summary>-ConditionalDepartment</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_DEPARTMENT = "ConditionalDepartment"; //$NON-NLS-$
        /// <summary>-ConditionalStateOrProvince</summary>
        public const string DYNAMIC_GROUP_CONDITION_PARAM_STATE = "ConditionalStateOrProvince"; //$NON-NLS-$
        /// <summary>Specified State or Province(s)</summary>
        public const string DYNAMIC_GROUP_CONDITION_STATE = "Specified State or Province(s)"; //$NON-NLS-$
        /// <summary>-RecipientContainer</summary>
        public const string DYNAMIC_GROUP_CONTAINER = "RecipientContainer"; //$NON-NLS-$
        /// <summary>-IncludedRecipients</summary>
        public const string DYNAMIC_GROUP_FILTER = "IncludedRecipients"; //$NON-NLS-$
        /// <summary>-RecipientFilter</summary>
        public const string DYNAMIC_GROUP_RECIPIENT_FILTER = "RecipientFilter"; //$NON-NLS-$

        /// <summary>-ErrorAction</summary>
        public const string ERROR_ACTION = "ErrorAction"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa999829(v=exchg.150).aspx
        /// <summary>-Alias</summary>
        public const string EXCHANGE_ALIAS = "Alias"; //$NON-NLS-$
        /// <summary>-Server</summary>
        public const string EXCHANGE_SERVER = "Server"; //$NON-NLS-$
        /// <summary>-SimpleDisplayName</summary>
        public const string EXCHANGE_SIMPLE_DISPLAY_NAME = "SimpleDisplayName"; //$NON-NLS-$
        /// <summary>-StorageGroup</summary>
        public const string EXCHANGE_STORAGE_GROUP = "StorageGroup"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/ee176949.aspx
        /// <summary>-ExecutionPolicy</summary>
        public const string EXECUTION_POLICY = "ExecutionPolicy"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd297941%28v=exchg.140%29.aspx
        //http://technet.microsoft.com/en-us/us-en/library/dd335096(v=exchg.140).aspx
        //http://technet.microsoft.com/en-us/us-en/library/dd351009(v=exchg.140).aspx
        //http://technet.microsoft.com/en-us/us-en/library/dd335205(v=exchg.140).aspx
        //http://technet.microsoft.com/en-us/us-en/library/ff716640(v=exchg.140).aspx
        /// <summary>-AllContentKeywords</summary>
        public const string EXPORT_ALL_CONTENT_KEYWORDS = "AllContentKeywords"; //$NON-NLS-$
        /// <summary>-AllowMerge</summary>
        public const string EXPORT_ALLOW_MERGE = "AllowMerge"; //$NON-NLS-$
        /// <summary>-AttachmentFilenames</summary>
        public const string EXPORT_ATTACHMENT_FILENAME = "AttachmentFilenames"; //$NON-NLS-$
        /// <summary>-BadItemLimit</summary>
        public const string EXPORT_BAD_ITEM_LIMIT = "BadItemLimit"; //$NON-NLS-$
        /// <summary>-ContentKeywords</summary>
        public const string EXPORT_CONTENT_KEYWORDS = "ContentKeywords"; //$NON-NLS-$
        /// <summary>-DeleteAssociatedmessages</summary>
        public const string EXPORT_DELETE_ASSOCIATED = "DeleteAssociatedmessages"; //$NON-NLS-$
        /// <summary>-DeleteContent</summary>
        public const string EXPORT_DELETE_CONTENT = "DeleteContent"; //$NON-NLS-$
        /// <summary>-EndDate</summary>
        public const string EXPORT_END_DATE = "EndDate"; //$NON-NLS-$
        /// <summary>-RequestGuid</summary>
        public const string EXPORT_IMPORT_REQUEST_GUID = "RequestGuid"; //$NON-NLS-$
        /// <summary>-Status</summary>
        public const string EXPORT_IMPORT_REQUEST_STATUS = "Status"; //$NON-NLS-$
        /// <summary>-Suspend</summary>
        public const string EXPORT_IMPORT_REQUEST_SUSPEND = "Suspend"; //$NON-NLS-$
        /// <summary>-SuspendComment</summary>
        public const string EXPORT_IMPORT_SUSPEND_COMMENT = "SuspendComment"; //$NON-NLS-$
        /// <summary>-IncludeAssociatedmessages</summary>
        public const string EXPORT_INCLUDE_ASSOCIATED = "IncludeAssociatedmessages"; //$NON-NLS-$
        /// <summary>-MaxThreads</summary>
        public const string EXPORT_MAX_THREADS = "MaxThreads"; //$NON-NLS-$
        /// <summary>-PSTFolderPath</summary>
        public const string EXPORT_PST_FOLDER_PATH = "PSTFolderPath"; //$NON-NLS-$
        /// <summary>-RecipientKeywords</summary>
        public const string EXPORT_RECIPIENT_KEYWORDS = "RecipientKeywords"; //$NON-NLS-$
        /// <summary>-ReportFile</summary>
        public const string EXPORT_REPORT_FILE = "ReportFile"; //$NON-NLS-$
        /// <summary>-AssociatedMessagesCopyOption</summary>
        public const string EXPORT_REQUEST_ASSOCIATED_MESSAGES = "AssociatedMessagesCopyOption"; //$NON-NLS-$
        /// <summary>-ConflictResolutionOption</summary>
        public const string EXPORT_REQUEST_CONFLICT_RESOLUTION = "ConflictResolutionOption"; //$NON-NLS-$
        /// <summary>-ContentFilter</summary>
        public const string EXPORT_REQUEST_CONTENT_FILTER = "ContentFilter"; //$NON-NLS-$
        /// <summary>-ContentFilterLanguage</summary>
        public const string EXPORT_REQUEST_CONTENT_FILTER_LANGUAGE = "ContentFilterLanguage"; //$NON-NLS-$
        /// <summary>-ExcludeFolders</summary>
        public const string EXPORT_REQUEST_EXCLUDE_FOLDERS = "ExcludeFolders"; //$NON-NLS-$
        /// <summary>-ExcludeDumpster</summary>
        public const string EXPORT_REQUEST_EXCULDE_DUMPSTER = "ExcludeDumpster"; //$NON-NLS-$
        /// <summary>-FilePath</summary>
        public const string EXPORT_REQUEST_FILEPATH = "FilePath"; //$NON-NLS-$
        /// <summary>-IncludeFolders</summary>
        public const string EXPORT_REQUEST_INCLUDE_FOLDERS = "IncludeFolders"; //$NON-NLS-$
        /// <summary>-IsArchive</summary>
        public const string EXPORT_REQUEST_IS_ARCHIVE = "IsArchive"; //$NON-NLS-$
        /// <summary>-AcceptLargeDataLoss</summary>
        public const string EXPORT_REQUEST_LARGE_DATA_LOSS = "AcceptLargeDataLoss"; //$NON-NLS-$
        /// <summary>-Mailbox</summary>
        public const string EXPORT_REQUEST_MAILBOX = "Mailbox"; //$NON-NLS-$
        /// <summary>-Name</summary>
        public const string EXPORT_REQUEST_NAME = "Name"; //$NON-NLS-$
        /// <summary>-SourceRootFolder</summary>
        public const string EXPORT_REQUEST_SOURCE_ROOT_FOLDER = "SourceRootFolder"; //$NON-NLS-$
        /// <summary>-TargetRootFolder</summary>
        public const string EXPORT_REQUEST_TARGET_ROOT_FOLDER = "TargetRootFolder"; //$NON-NLS-$
        /// <summary>-SenderKeywords</summary>
        public const string EXPORT_SENDER_KEYWORDS = "SenderKeywords"; //$NON-NLS-$
        /// <summary>-StartDate</summary>
        public const string EXPORT_START_DATE = "StartDate"; //$NON-NLS-$
        /// <summary>-SubjectKeywords</summary>
        public const string EXPORT_SUBJECT_KEYWORDS = "SubjectKeywords"; //$NON-NLS-$
        /// <summary>-TargetFolder</summary>
        public const string EXPORT_TARGET_FOLDER = "TargetFolder"; //$NON-NLS-$
        /// <summary>-TargetMailbox</summary>
        public const string EXPORT_TARGET_MAILBOX = "TargetMailbox"; //$NON-NLS-$
        /// <summary>-ValidateOnly</summary>
        public const string EXPORT_VALIDATE_ONLY = "ValidateOnly"; //$NON-NLS-$
        
        //http://technet.microsoft.com/en-us/library/aa998240(v=exchg.150).aspx
        /// <summary>-ExternalEmailAddress</summary>
        public const string EXTERNAL_EMAIL_ADDRESS = "ExternalEmailAddress"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa998399(v=exchg.150).aspx
        /// <summary>-ActiveSyncEnabled</summary>
        public const string FEATURE_ACTIVESYNC = "ActiveSyncEnabled"; //$NON-NLS-$
        /// <summary>-ActiveSyncMailboxPolicy</summary>
        public const string FEATURE_ACTIVESYNC_POLICY = "ActiveSyncMailboxPolicy"; //$NON-NLS-$
        /// <summary>-ECPEnabled</summary>
        public const string FEATURE_ECP = "ECPEnabled"; //$NON-NLS-$
        /// <summary>-ImapEnabled</summary>
        public const string FEATURE_IMAP = "ImapEnabled"; //$NON-NLS-$
        /// <summary>-MAPIEnabled</summary>
        public const string FEATURE_MAPI = "MAPIEnabled"; //$NON-NLS-$
        /// <summary>-MAPIBlockOutlookRPCHttp</summary>
        public const string FEATURE_OUTLOOK_ANYWHERE = "MAPIBlockOutlookRPCHttp"; //$NON-NLS-$
        /// <summary>-MAPIBlockOutlookNonCachedMode</summary>
        public const string FEATURE_OUTLOOK_CACHED = "MAPIBlockOutlookNonCachedMode"; //$NON-NLS-$
        /// <summary>-MAPIBlockOutlookVersions</summary>
        public const string FEATURE_OUTLOOK_VERSIONS = "MAPIBlockOutlookVersions"; //$NON-NLS-$
        /// <summary>-OWAEnabled</summary>
        public const string FEATURE_OWA = "OWAEnabled"; //$NON-NLS-$
        /// <summary>-OwaMailboxPolicy</summary>
        public const string FEATURE_OWA_POLICY = "OwaMailboxPolicy"; //$NON-NLS-$
        /// <summary>-PopEnabled</summary>
        public const string FEATURE_POP = "PopEnabled"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa999557(v=exchg.150).aspx
        /// <summary>-Filter</summary>
        public const string FILTER = "Filter"; //$NON-NLS-$

        /// <summary>-Force</summary>
        public const string FORCE = "Force"; //$NON-NLS-$
        /// <summary>-ForceChangePassword</summary>
        public const string FORCE_CHANGE_PASSWORD = "ForceChangePassword"; //$NON-NLS-$
        /// <summary>PasswordNeverExpires</summary>
        public const string DONT_EXPIRE_PASSWD = "PasswordNeverExpires"; //$NON-NLS-$
        /// <summary>-ForceUpgrade</summary>
        public const string FORCE_UPGRADE = "ForceUpgrade"; //$NON-NLS-$


        //http://technet.microsoft.com/en-us/library/aa998101(v=exchg.150).aspx
        /// <summary>-EmailAddressPolicyEnabled</summary>
        public const string GENERAL_EMAIL_ADDRESS_POLICY = "EmailAddressPolicyEnabled"; //$NON-NLS-$
        /// <summary>-EmailAddresses</summary>
        public const string GENERAL_EMAIL_ADDRESSES = "EmailAddresses"; //$NON-NLS-$
        /// <summary>-HiddenFromAddressListsEnabled</summary>
        public const string GENERAL_HIDE_FROM_LISTS = "HiddenFromAddressListsEnabled"; //$NON-NLS-$


        /// <summary>-Identity</summary>
        public const string IDENTITY = "Identity"; //$NON-NLS-$

        /// <summary>-IncludePreExchange2010</summary>
        public const string INCLUDE_PRE_EXCHANGE_2010 = "IncludePreExchange2010"; //$NON-NLS-$


        //http://technet.microsoft.com/en-us/library/bb629446(v=exchg.150).aspx
        /// <summary>MailboxFilterID</summary>
        public const string MAILBOX_FILTER_ID = "MailboxFilterID"; //$NON-NLS-$
        /// <summary>MailboxFilterValue</summary>
        public const string MAILBOX_FILTER_VALUE = "MailboxFilterValue"; //$NON-NLS-$
        /// <summary>-MailboxObject</summary>
        public const string MAILBOX_OBJECT = "MailboxObject"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd335277(v=exchg.150).aspx
        /// <summary>-Archive</summary>
        public const string MAILBOX_REPAIR_ARCHIVE = "Archive"; //$NON-NLS-$
        /// <summary>-CorruptionTypes</summary>
        public const string MAILBOX_REPAIR_CORRUPTION_TYPE = "CorruptionType"; //$NON-NLS-$
        /// <summary>-AggregateCounts</summary>
        public const string MAILBOX_REPAIR_COUNTS = "AggregateCounts"; //$NON-NLS-$
        /// <summary>-Mailbox</summary>
        public const string MAILBOX_REPAIR_IDENTITY = "Mailbox"; //$NON-NLS-$
        /// <summary>-ProvisionedFolder</summary>
        public const string MAILBOX_REPAIR_PROVISIONED = "ProvisionedFolder"; //$NON-NLS-$
        /// <summary>-SearchFolder</summary>
        public const string MAILBOX_REPAIR_SEARCH = "SearchFolder"; //$NON-NLS-$
        /// <summary>-FolderView</summary>
        public const string MAILBOX_REPAIR_VIEWS = "FolderView"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/ff716979(v=exchg.140).aspx
        /// <summary>-ReportName</summary>
        public const string MAILBOX_REPORT_NAME = "ReportName"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb125164(v=exchg.150).aspx
        /// <summary>-Type</summary>
        public const string MAILBOX_TYPE = "Type"; //$NON-NLS-$
        /// <summary>Equipment</summary>
        public const string MAILBOX_TYPE_EQUIPMENT = "Equipment"; //$NON-NLS-$
        /// <summary>Regular</summary>
        public const string MAILBOX_TYPE_REGULAR = "Regular"; //$NON-NLS-$
        /// <summary>Room</summary>
        public const string MAILBOX_TYPE_ROOM = "Room"; //$NON-NLS-$
        /// <summary>Shared</summary>
        public const string MAILBOX_TYPE_SHARED = "Shared"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd335087(v=exchg.150).aspx
        /// <summary>User Rights: AccessRights</summary>
        public const string MAILBOXAD_PERMISSION_ACCESS_RIGHTS = "AccessRights"; //$NON-NLS-$
        /// <summary>User Rights: All</summary>
        public const string MAILBOXAD_PERMISSION_ALL = "All"; //$NON-NLS-$
        /// <summary>User Rights: ChangeOwner</summary>
        public const string MAILBOXAD_PERMISSION_CHANGE_OWNER = "ChangeOwner"; //$NON-NLS-$
        /// <summary>User Rights: ChangePermission</summary>
        public const string MAILBOXAD_PERMISSION_CHANGE_PERMISSION = "ChangePermission"; //$NON-NLS-$
        /// <summary>User Rights: Children</summary>
        public const string MAILBOXAD_PERMISSION_CHILDREN = "Children"; //$NON-NLS-$
        /// <summary>User Rights: DeleteItem</summary>
        public const string MAILBOXAD_PERMISSION_DELETE = "DeleteItem"; //$NON-NLS-$
        /// <summary>User Rights: Deny</summary>
        public const string MAILBOXAD_PERMISSION_DENY = "Deny"; //$NON-NLS-$
        /// <summary>User Rights: FullAccess</summary>
        public const string MAILBOXAD_PERMISSION_FULL = "FullAccess"; //$NON-NLS-$
        /// <summary>User Rights: InheritanceType</summary>
        public const string MAILBOXAD_PERMISSION_INHERITANCE = "InheritanceType"; //$NON-NLS-$
        /// <summary>User Rights: None</summary>
        public const string MAILBOXAD_PERMISSION_NONE = "None"; //$NON-NLS-$
        /// <summary>User Rights: Owner</summary>
        public const string MAILBOXAD_PERMISSION_OWNER = "Owner"; //$NON-NLS-$
        /// <summary>User Rights: ReadPermission</summary>
        public const string MAILBOXAD_PERMISSION_READ_PERMISSION = "ReadPermission"; //$NON-NLS-$
        /// <summary>User Rights: SelfAndChildren</summary>
        public const string MAILBOXAD_PERMISSION_SELF_CHILDREN = "SelfAndChildren"; //$NON-NLS-$
        /// <summary>User Rights: User</summary>
        public const string MAILBOXAD_PERMISSION_TARGET_USER = "User"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd335217(v=exchg.150).aspx
        /// <summary>User Rights: MailTip</summary>
        public const string MAILBOX_MAILTIP = "MailTip"; //$NON-NLS-$        

        //http://technet.microsoft.com/en-us/library/jj684280(v=exchg.150).aspx
        /// <summary>User Rights: AutoReplyState</summary>
        public const string MAILBOX_AUTOREPLY_STATE = "AutoReplyState"; //$NON-NLS-$
        /// <summary>User Rights: StartTime</summary>
        public const string AUTOREPLY_START_TIME = "StartTime"; //$NON-NLS-$
        /// <summary>User Rights: EndTime</summary>
        public const string AUTOREPLY_END_TIME = "EndTime"; //$NON-NLS-$
        /// <summary>User Rights: InternalMessage</summary>
        public const string AUTOREPLY_INTERNAL_MESSAGE = "InternalMessage"; //$NON-NLS-$
        /// <summary>User Rights: ExternalMessage</summary>
        public const string AUTOREPLY_EXTERNAL_MESSAGE = "ExternalMessage"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa998380(v=exchg.150).aspx
        public const string MEMBERS = "Members"; //$NON-NLS-$
        //http://technet.microsoft.com/en-us/library/aa995792(v=exchg.150).aspx
        /// <summary>-ConsoleLargeSet</summary>
        public const string CONSOLELARGESET = "ConsoleLargeSet"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd297940(v=exchg.150).aspx
        /// <summary>-BadItemLimit</summary>
        public const string MOVE_BAD_ITEMS_LIMIT = "BadItemLimit"; //$NON-NLS-$
        /// <summary>-PreserveMailboxSizeLimit</summary>
        public const string MOVE_PRESERVE_SIZE_LIMIT = "PreserveMailboxSizeLimit"; //$NON-NLS-$
        /// <summary>-IgnoreRuleLimitErrors</summary>
        public const string MOVE_RULES_LIMIT = "IgnoreRuleLimitErrors"; //$NON-NLS-$
        /// <summary>-MoveStatus</summary>
        public const string MOVE_STATUS = "MoveStatus"; //$NON-NLS-$

        /// <summary>-MicrosoftOnlineServicesID</summary>
        public const string NEW_MICROSOFT_ONLINE_ID = "MicrosoftOnlineServicesID"; //$NON-NLS-$
        /// <summary>-SamAccountName</summary>
        public const string NEW_OBJECT_ACCOUNT_NAME = "SamAccountName"; //$NON-NLS-$
        /// <summary>-FirstName</summary>
        public const string NEW_OBJECT_FIRST_NAME = "FirstName"; //$NON-NLS-$
        /// <summary>-Type</summary>
        public const string NEW_OBJECT_GROUP_TYPE = "Type"; //$NON-NLS-$
        /// <summary>-LastName</summary>
        public const string NEW_OBJECT_LAST_NAME = "LastName"; //$NON-NLS-$
        /// <summary>-Name</summary>
        public const string NEW_OBJECT_NAME = "Name"; //$NON-NLS-$
        /// <summary>-OrganizationalUnit</summary>
        public const string NEW_OBJECT_OU = "OrganizationalUnit"; //$NON-NLS-$
        /// <summary>-Password</summary>
        public const string NEW_OBJECT_PASSWORD = "Password"; //$NON-NLS-$
        /// <summary>-PrimarySmtpAddress</summary>
        public const string NEW_OBJECT_PRIMARY_SMTP_ADDRESS = "PrimarySmtpAddress"; //$NON-NLS-$
        /// <summary>-ResetPasswordOnNextLogon</summary>
        public const string NEW_OBJECT_RESET_PASSWORD = "ResetPasswordOnNextLogon"; //$NON-NLS-$
        /// <summary>-UserPrincipalName</summary>
        public const string NEW_OBJECT_UPN = "UserPrincipalName"; //$NON-NLS-$
        /// <summary>-Location</summary>
        public const string NEW_USER_LOCATION = "Location"; //$NON-NLS-$
        /// <summary>-newUserName</summary>
        public const string NEW_USER_NAME = "newUserName"; //$NON-NLS-$

        /// <summary>-NewPassword</summary>
        public const string NEW_PASSWORD = "NewPassword"; //$NON-NLS-$

        /// <summary>Parameter with no value</summary>
        public const string NULL_PARAMETER = "RemoveParameterFromParametersCollection"; //$NON-NLS-$

        /// <summary>-Archive</summary>
        public const string ONLINE_ARCHIVE = "Archive"; //$NON-NLS-$
        /// <summary>-ArchiveDatabase</summary>
        public const string ONLINE_ARCHIVE_DATABASE = "ArchiveDatabase"; //$NON-NLS-$

        /// <summary>-OrganizationalUnit</summary>
        public const string ORGANIZATIONAL_UNIT = "OrganizationalUnit"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb738513(v=exchg.80).aspx
        /// <summary>-OriginatingServer</summary>
        public const string ORIGINATING_SERVER = "OriginatingServer"; //$NON-NLS-$

        // http://msdn.microsoft.com/en-us/library/office/ms537669.aspx
        /// <summary>Outlook 2000 Parameters</summary>
        public const string OUTLOOK_VERSION_2000 = "7.0.0-9.0.0"; //$NON-NLS-$
        /// <summary>Outlook 2002 Parameters</summary>
        public const string OUTLOOK_VERSION_2002 = "7.0.0-10.0.0"; //$NON-NLS-$
        /// <summary>Outlook 2003 Parameters</summary>
        public const string OUTLOOK_VERSION_2003 = "7.0.0-11.0.0"; //$NON-NLS-$
        /// <summary>Outlook 2007 Parameters</summary>
        public const string OUTLOOK_VERSION_2007 = "7.0.0-12.0.0"; //$NON-NLS-$
        /// <summary>Outlook 2010 Parameters</summary>
        public const string OUTLOOK_VERSION_2010 = "7.0.0-14.0.0"; //$NON-NLS-$
        /// <summary>Outlook 97 Parameters</summary>
        public const string OUTLOOK_VERSION_97 = "7.0.0-7.65535.65535"; //$NON-NLS-$
        /// <summary>Outlook 98 Parameters</summary>
        public const string OUTLOOK_VERSION_98 = "7.0.0-8.5.0"; //$NON-NLS-$

        /// <summary>Exchange Unlimited Parameter Value</summary>
        public const string PARAMETER_VALUE_UNLIMITED = "unlimited"; //$NON-NLS-$
        
        //http://msdn.microsoft.com/en-us/library/dd162797(v=exchg.140).aspx
        /// <summary>Precanned</summary>
        public const string PRECANNED = "Precanned"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd638159(v=exchg.150).aspx
        /// <summary>-PrimaryOnly</summary>
        public const string PRIMARY_ONLY = "PrimaryOnly"; //$NON-NLS-$

		/// <summary>Get-MailUser -ProhibitSendQuota</summary>
		public const string ProhibitSendQuota = "ProhibitSendQuota"; //$NON-NLS-$
		/// <summary>Get-MailUser -ProhibitSendReceiveQuota</summary>
		public const string ProhibitSendReceiveQuota = "ProhibitSendReceiveQuota"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa999933(v=exchg.150).aspx
        /// <summary>-PropertySet</summary>
        public const string PROPERTY_SET = "PropertySet"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd351252(v=exchg.150).aspx
        /// <summary>-StoreMailboxIdentity</summary>
        public const string PURGE_MAILBOX_IDENTITY = "StoreMailboxIdentity"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/jj841085(v=exchg.150).aspx
        /// <summary>Storage RetainDeletedItemsFor Defaults</summary>
        public const string QUOTA_DELETED_DEFAULTS = "UseDatabaseRetentionDefaults"; //$NON-NLS-$

        /// <summary>-IssueWarningQuota</summary>
        public const string QUOTA_ISSUE_WARNING = "IssueWarningQuota"; //$NON-NLS-$
        /// <summary>-RetainDeletedItemsFor</summary>
        public const string QUOTA_KEEP_DELETED = "RetainDeletedItemsFor"; //$NON-NLS-$
        /// <summary>-ProhibitSendQuota</summary>
        public const string QUOTA_PROHIBIT_SEND = "ProhibitSendQuota"; //$NON-NLS-$
        /// <summary>-ProhibitSendReceiveQuota</summary>
        public const string QUOTA_PROHIBIT_SEND_RECEIVE = "ProhibitSendReceiveQuota"; //$NON-NLS-$
        /// <summary>-RecoverableItemsQuota</summary>
        public const string QUOTA_RECOVERABLE = "RecoverableItemsQuota"; //$NON-NLS-$
        /// <summary>-RecoverableItemsWarningQuota</summary>
        public const string QUOTA_RECOVERABLE_WARNING = "RecoverableItemsWarningQuota"; //$NON-NLS-$
        /// <summary>-RetainDeletedItemsUntilBackup</summary>
        public const string QUOTA_RETAIN_UNTIL_BACKUP = "RetainDeletedItemsUntilBackup"; //$NON-NLS-$
        /// <summary>-RulesQuota</summary>
        public const string QUOTA_SERVER_RULES = "RulesQuota"; //$NON-NLS-$
        /// <summary>Storage Quota Values</summary>
        public const string QUOTA_STORAGE_DEFAULTS = "UseDatabaseQuotaDefaults"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa997985(v=exchg.150).aspx
        /// <summary>-RecipientPreviewFilter</summary>
        public const string RECIPIENT_PREVIEW_FILTER = "RecipientPreviewFilter"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/jj150486(v=exchg.150).aspx
        /// <summary>-RecipientTypeDetails</summary>
        public const string RECIPIENT_TYPE = "RecipientType"; //$NON-NLS-$
        /// <summary>-GroupType</summary>
        public const string GROUP_TYPE = "GroupType"; //$NON-NLS-$


        //http://technet.microsoft.com/en-us/library/ff716979(v=exchg.140).aspx
        /// <summary>-RetentionHoldEnabled</summary>
        public const string RECORDS_ENABLE_RETENTION = "RetentionHoldEnabled"; //$NON-NLS-$
        /// <summary>-EndDateForRetentionHold</summary>
        public const string RECORDS_END_DATE = "EndDateForRetentionHold"; //$NON-NLS-$
        /// <summary>-ManagedFolderMailboxPolicyAllowed</summary>
        public const string RECORDS_POLICY_ALLOWED = "ManagedFolderMailboxPolicyAllowed"; //$NON-NLS-$
        /// <summary>-ManagedFolderMailboxPolicy</summary>
        public const string RECORDS_POLICY_NAME = "ManagedFolderMailboxPolicy"; //$NON-NLS-$
        /// <summary>-RetentionPolicy</summary>
        public const string RECORDS_RETENTION_POLICY = "RetentionPolicy"; //$NON-NLS-$
        /// <summary>-StartDateForRetentionHold</summary>
        public const string RECORDS_START_DATE = "StartDateForRetentionHold"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb125154(v=exchg.150).aspx
        /// <summary>-Remote</summary>
        public const string REMOTE = "Remote"; //$NON-NLS-$
        /// <summary>-RemoteArchive</summary>
        public const string REMOTE_ARCHIVE = "RemoteArchive"; //$NON-NLS-$
        /// <summary>-RemoteArchiveTargetDatabase</summary>
        public const string REMOTE_ARCHIVE_TARGET_DATABASE = "RemoteArchiveTargetDatabase"; //$NON-NLS-$
        /// <summary>-RemoteCredential</summary>
        public const string REMOTE_CREDENTIAL = "RemoteCredential"; //$NON-NLS-$
        /// <summary>-RemoteHostName</summary>
        public const string REMOTE_HOST_NAME = "RemoteHostName"; //$NON-NLS-$
        /// <summary>-RemoteTargetDatabase</summary>
        public const string REMOTE_TARGET_DATABASE = "RemoteTargetDatabase"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb125167(v=exchg.150).aspx
        public const string REMOVE_LICENSE = "RemoveLicense"; //$NON-NLS-$
        public const string REMOVED_MAILBOX = "RemovedMailbox"; // $NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd297929(v=exchg.150).aspx
        /// <summary>-AddAdditionalResponse</summary>
        public const string RESOURCE_ADD_ADDITIONAL_RESPONSE = "AddAdditionalResponse"; //$NON-NLS-$
        /// <summary>-AddNewRequestsTentatively</summary>
        public const string RESOURCE_ADD_NEW_TENTATIVE = "AddNewRequestsTentatively"; //$NON-NLS-$
        /// <summary>-AddOrganizerToSubject</summary>
        public const string RESOURCE_ADD_ORGANIZER_SUBJECT = "AddOrganizerToSubject"; //$NON-NLS-$
        /// <summary>-AdditionalResponse</summary>
        public const string RESOURCE_ADDITIONAL_RESPONSE = "AdditionalResponse"; //$NON-NLS-$
        /// <summary>-AllBookInPolicy</summary>
        public const string RESOURCE_ALL_BOOK_IN_POLICY = "AllBookInPolicy"; //$NON-NLS-$
        /// <summary>-AllRequestInPolicy</summary>
        public const string RESOURCE_ALL_REQUEST_IN_POLICY = "AllRequestInPolicy"; //$NON-NLS-$
        /// <summary>-AllRequestOutOfPolicy</summary>
        public const string RESOURCE_ALL_REQUEST_OUT_POLICY = "AllRequestOutOfPolicy"; //$NON-NLS-$
        /// <summary>-AllowConflicts</summary>
        public const string RESOURCE_ALLOW_CONFLICTS = "AllowConflicts"; //$NON-NLS-$
        /// <summary>-AllowRecurringMeetings</summary>
        public const string RESOURCE_ALLOW_RECURRING_MEETINGS = "AllowRecurringMeetings"; //$NON-NLS-$
        /// <summary>-AutomateProcessing</summary>
        public const string RESOURCE_AUTOMATE_PROCESSING = "AutomateProcessing"; //$NON-NLS-$
        /// <summary>-BookInPolicy</summary>
        public const string RESOURCE_BOOK_IN_POLICY = "BookInPolicy"; //$NON-NLS-$
        /// <summary>-BookingWindowInDays</summary>
        public const string RESOURCE_BOOKING_WINDOW = "BookingWindowInDays"; //$NON-NLS-$
        /// <summary>ResourceCapacity</summary>
        public const string RESOURCE_CAPACITY = "ResourceCapacity"; //$NON-NLS-$
        /// <summary>-ConflictPercentageAllowed</summary>
        public const string RESOURCE_CONFLICT_PERCENT_ALLOWED = "ConflictPercentageAllowed"; //$NON-NLS-$
        /// <summary>-DefaultReminderTime</summary>
        public const string RESOURCE_DEFAULT_REMINDER_TIME = "DefaultReminderTime"; //$NON-NLS-$
        /// <summary>-ResourceDelegates</summary>
        public const string RESOURCE_DELEGATES = "ResourceDelegates"; //$NON-NLS-$
        /// <summary>-DeleteAttachments</summary>
        public const string RESOURCE_DELETE_ATTACHMENTS = "DeleteAttachments"; //$NON-NLS-$
        /// <summary>-DeleteComments</summary>
        public const string RESOURCE_DELETE_COMMENTS = "DeleteComments"; //$NON-NLS-$
        /// <summary>-DeleteSubject</summary>
        public const string RESOURCE_DELETE_SUBJECT = "DeleteSubject"; //$NON-NLS-$
        /// <summary>-DeleteNonCalendarItems</summary>
        public const string RESOURCE_DELETE_VARIOUS = "DeleteNonCalendarItems"; //$NON-NLS-$
        /// <summary>-DisableReminders</summary>
        public const string RESOURCE_DISABLE_REMINDERS = "DisableReminders"; //$NON-NLS-$
        /// <summary>-EnableResponseDetails</summary>
        public const string RESOURCE_ENABLE_RESPONSE_DETAILS = "EnableResponseDetails"; //$NON-NLS-$
        /// <summary>-EnforceSchedulingHorizon</summary>
        public const string RESOURCE_ENFORCE_HORIZON = "EnforceSchedulingHorizon"; //$NON-NLS-$
        /// <summary>-ForwardRequestsToDelegates</summary>
        public const string RESOURCE_FORWARD_DELEGATES = "ForwardRequestsToDelegates"; //$NON-NLS-$
        /// <summary>-MaximumConflictInstances</summary>
        public const string RESOURCE_MAXIMUM_CONFLICTS = "MaximumConflictInstances"; //$NON-NLS-$
        /// <summary>-MaximumDurationInMinutes</summary>
        public const string RESOURCE_MAXIMUM_DURATION = "MaximumDurationInMinutes"; //$NON-NLS-$
        /// <summary>-ScheduleOnlyDuringWorkHours</summary>
        public const string RESOURCE_ONLY_WORK_HOURS = "ScheduleOnlyDuringWorkHours"; //$NON-NLS-$
        /// <summary>-OrganizerInfo</summary>
        public const string RESOURCE_ORGANIZER_INFO = "OrganizerInfo"; //$NON-NLS-$
        /// <summary>-ProcessExternalMeetingMessages</summary>
        public const string RESOURCE_PROCESS_EXTERNAL = "ProcessExternalMeetingMessages"; //$NON-NLS-$
        /// <summary>-RemoveForwardedMeetingNotifications</summary>
        public const string RESOURCE_REMOVE_FORWARDED = "RemoveForwardedMeetingNotifications"; //$NON-NLS-$
        /// <summary>-RemoveOldMeetingMessages</summary>
        public const string RESOURCE_REMOVE_OLD = "RemoveOldMeetingMessages"; //$NON-NLS-$
        /// <summary>-RemovePrivateProperty</summary>
        public const string RESOURCE_REMOVE_PRIVATE = "RemovePrivateProperty"; //$NON-NLS-$
        /// <summary>-RequestInPolicy</summary>
        public const string RESOURCE_REQUEST_IN_POLICY = "RequestInPolicy"; //$NON-NLS-$
        /// <summary>-RequestOutOfPolicy</summary>
        public const string RESOURCE_REQUEST_OUT_POLICY = "RequestOutOfPolicy"; //$NON-NLS-$
        /// <summary>-TentativePendingApproval</summary>
        public const string RESOURCE_TENTATIVE_PENDING = "TentativePendingApproval"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb124610(v=exchg.150).aspx
        /// <summary>-ResultSize</summary>
        public const string RESULT_SIZE = "ResultSize"; //$NON-NLS-$
        /// <summary>-Unlimited</summary>
        public const string RESULT_SIZE_UNLIMITED = "Unlimited"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb125162(v=exchg.150).aspx
        /// <summary>-Outbound</summary>
        public const string OUTBOUND = "Outbound"; //$NON-NLS-$
        /// <summary>-ServerFQDN</summary>
        public const string SERVER_FQDN = "ServerFQDN"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa999599(v=exchg.150).aspx
        /// <summary>-Scope</summary>
        public const string SCOPE = "Scope"; //$NON-NLS-$

        /// <summary>Set-Msol* -LicenseOptions</summary>
        public const string SET_LICENSE = "SetLicense"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dd335112(v=exchg.150).aspx
        /// <summary>-MaxReceiveSize</summary>
        public const string SIZE_RESTRICTION_MAX_RECEIVE = "MaxReceiveSize"; //$NON-NLS-$
        /// <summary>-MaxSendSize</summary>
        public const string SIZE_RESTRICTION_MAX_SEND = "MaxSendSize"; //$NON-NLS-$
        //http://technet.microsoft.com/en-us/library/aa998856(v=exchg.150).aspx
        /// <summary>-TargetDatabase</summary>
        public const string TARGET_DATABASE = "TargetDatabase"; //$NON-NLS-$
        /// <summary>-TargetDeliveryDomain</summary>
        public const string TARGET_DELIVERY_DOMAIN = "TargetDeliveryDomain"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa997619(v=exchg.150).aspx
        /// <summary>-ThumbnailFunction</summary>
        public const string THUMBNAIL_FUNCTION = "ThumbnailFunction"; //$NON-NLS-$
        /// <summary>-ThumbnailFullPath</summary>
        public const string THUMBNAIL_FULLPATH = "ThumbnailFullPath"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa998917(v=exchg.150).aspx
        /// <summary>-Extensions</summary>
        public const string UMMAILBOX_EXTENSION = "Extensions"; //$NON-NLS-$
        /// <summary>-PIN</summary>
        public const string UMMAILBOX_PIN = "PIN"; //$NON-NLS-$
        /// <summary>-PINExpired</summary>
        public const string UMMAILBOX_PIN_EXPIRED = "PINExpired"; //$NON-NLS-$
        /// <summary>-UMMailboxPolicy</summary>
        public const string UMMAILBOX_POLICY = "UMMailboxPolicy"; //$NON-NLS-$
        /// <summary>-SIPResourceIdentifier</summary>
        public const string UMMAILBOX_SIP_RID = "SIPResourceIdentifier"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb125181(v=exchg.150).aspx
        /// <summary>-User</summary>
        public const string USER_TYPE = "User"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/Bb124460(v=exchg.150).aspx
        public const string USER_PRINCIPAL_NAME = "UserPrincipalName"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa996690(v=exchg.150).aspx
        /// <summary>-Initials</summary>
        public const string USER_INFO_INITIALS = "Initials"; //$NON-NLS-$
        /// <summary>-Notes</summary>
        public const string USER_INFO_NOTES = "Notes"; //$NON-NLS-$
        /// <summary>-WebPage</summary>
        public const string USER_INFO_WEBPAGE = "WebPage"; //$NON-NLS-$
        /// <summary>-StreetAddress</summary>
        public const string USER_INFO_STREET = "StreetAddress"; //$NON-NLS-$
        /// <summary>-City</summary>
        public const string USER_INFO_CITY = "City"; //$NON-NLS-$
        /// <summary>-StateOrProvince</summary>
        public const string USER_INFO_STATE_PROVINCE = "StateOrProvince"; //$NON-NLS-$
        /// <summary>-PostalCode</summary>
        public const string USER_INFO_POSTAL_CODE = "PostalCode"; //$NON-NLS-$
        /// <summary>-CountryOrRegion</summary>
        public const string USER_INFO_COUNTRY_REGION = "CountryOrRegion"; //$NON-NLS-$
        /// <summary>-Phone</summary>
        public const string USER_INFO_PHONE = "Phone"; //$NON-NLS-$
        /// <summary>-Pager</summary>
        public const string USER_INFO_PAGER = "Pager"; //$NON-NLS-$
        /// <summary>-Fax</summary>
        public const string USER_INFO_FAX = "Fax"; //$NON-NLS-$
        /// <summary>-HomePhone</summary>
        public const string USER_INFO_HOME_PHONE = "HomePhone"; //$NON-NLS-$
        /// <summary>-MobilePhone</summary>
        public const string USER_INFO_MOBILE_PHONE = "MobilePhone"; //$NON-NLS-$
        /// <summary>-Title</summary>
        public const string USER_INFO_TITLE = "Title"; //$NON-NLS-$
        /// <summary>-Company</summary>
        public const string USER_INFO_COMPANY = "Company"; //$NON-NLS-$
        /// <summary>-Department</summary>
        public const string USER_INFO_DEPARTMENT = "Department"; //$NON-NLS-$
        /// <summary>-Office</summary>
        public const string USER_INFO_OFFICE = "Office"; //$NON-NLS-$
        /// <summary>-Manager</summary>
        public const string USER_INFO_MANAGER = "Manager"; //$NON-NLS-$
        /// <summary>-DirectReports</summary>
        public const string USER_INFO_DIRECT_REPORTS = "DirectReports"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dn194093.aspx
        /// <summary>AccountSkuId</summary>
        public const string MSOL_ACCOUNT_SKU_ID = "AccountSkuId"; //$NON-NLS-$
        /// <summary>isLicensed</summary>
        public const string MSOL_IS_LICENSED = "isLicensed"; //$NON-NLS-$
        /// <summary>Licenses</summary>
        public const string MSOL_LICENSES = "Licenses"; //$NON-NLS-$
        /// <summary>ServiceStatus</summary>
        public const string MSOL_SERVICE_STATUS = "ServiceStatus"; //$NON-NLS-$
        /// <summary>SkuPartNumber</summary>
        public const string MSOL_SKU_PART_NUMBER = "SkuPartNumber"; //$NON-NLS-$
        /// <summary>-UsageLocation</summary>
        public const string MSOL_USAGE_LOCATION = "UsageLocation"; //$NON-NLS-$
        //http://technet.microsoft.com/en-us/library/dn194116.aspx

        //http://technet.microsoft.com/en-us/library/dn194091.aspx
        /// <summary>-ReturnDeletedUsers</summary>
        public const string MSOL_RETURN_DELETED_USERS = "ReturnDeletedUsers"; //$NON-NLS-$
        /// <summary>All</summary>
        public const string MSOL_RETURN_MAX_RESULT = "All"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dn194094.aspx
        /// <summary>SoftDeletionTimestamp</summary>
        public const string SOFT_DELETION_TIMESTAMP = "SoftDeletionTimestamp"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dn194127.aspx
        /// <summary>-RemoveFromRecycleBin</summary>
        public const string REMOVE_FROM_RECYCLE_BIN = "RemoveFromRecycleBin"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dn194140.aspx
        /// <summary>ObjectId</summary>
        public const string OBJECT_ID = "ObjectId"; //$NON-NLS-$
        /// <summary>PasswordNeverExpires</summary>
        public const string PASSWORD_NEVER_EXPIRES = "PasswordNeverExpires"; //$NON-NLS-$

        #endregion

        #region Exchange Cmdlets

        /// <summary>Clear-ActiveSyncDevice</summary>
        //http://technet.microsoft.com/en-us/library/aa998062(v=exchg.150).aspx
        public const string EXCH_ACTIVESYNC_CLEAR_DEVICE = "Clear-ActiveSyncDevice"; //$NON-NLS-$

        /// <summary>Get-ActiveSyncDeviceStatistics</summary>
        //http://technet.microsoft.com/en-us/library/aa998096(v=exchg.150).aspx
        public const string EXCH_ACTIVESYNC_GET_DEVICE = "Get-ActiveSyncDeviceStatistics"; //$NON-NLS-$

        /// <summary>Add-ADPermission</summary>
        //http://technet.microsoft.com/en-us/library/aa997536(v=exchg.150).aspx
        public const string EXCH_ADD_AD_PERMISSION = "Add-ADPermission"; //$NON-NLS-$

        /// <summary>Add-MailboxPermission</summary>
        //http://technet.microsoft.com/en-us/library/aa995864(v=exchg.150).aspx
        public const string EXCH_ADD_MAILBOX_PERMISSION = "Add-MailboxPermission"; //$NON-NLS-$

        /// <summary>Connect-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa997686(v=exchg.150).aspx
        public const string EXCH_CONNECT_MAILBOX = "Connect-Mailbox"; //$NON-NLS-$

        /// <summary>Disable-DistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/bb124342(v=exchg.150).aspx
        public const string EXCH_DISABLE_DISTR_GROUP = "Disable-DistributionGroup"; //$NON-NLS-$

        /// <summary>Disable-MailContact</summary>
        //http://technet.microsoft.com/en-us/library/aa998089(v=exchg.150).aspx
        public const string EXCH_DISABLE_MAIL_CONTACT = "Disable-MailContact"; //$NON-NLS-$

		/// <summary>Disable-MailUser</summary>
		//http://technet.microsoft.com/en-us/library/aa998120(v=exchg.150).aspx
		public const string EXCH_DISABLE_MAIL_USER = "Disable-MailUser"; //$NON-NLS-$

        /// <summary>Disable-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/bb123734(v=exchg.150).aspx
        public const string EXCH_DISABLE_MAILBOX = "Disable-Mailbox"; //$NON-NLS-$

        /// <summary>Disable-UMMailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa997589(v=exchg.150).aspx
        public const string EXCH_DISABLE_UMMAILBOX = "Disable-UMMailbox"; //$NON-NLS-$


        /// <summary>Enable-DistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/bb125209(v=exchg.150).aspx
        public const string EXCH_ENABLE_DISTR_GROUP = "Enable-DistributionGroup"; //$NON-NLS-$

        /// <summary>Enable-MailContact</summary>
        //http://technet.microsoft.com/en-us/library/aa995721(v=exchg.150).aspx
        public const string EXCH_ENABLE_MAIL_CONTACT = "Enable-MailContact"; //$NON-NLS-$

        /// <summary>Enable-MailUser</summary>
        //http://technet.microsoft.com/en-us/library/aa997528(v=exchg.150).aspx
        public const string EXCH_ENABLE_MAIL_USER = "Enable-MailUser"; //$NON-NLS-$


        /// <summary>Enable-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa996450(v=exchg.150).aspx
        public const string EXCH_ENABLE_MAILBOX = "Enable-Mailbox"; //$NON-NLS-$

        /// <summary>Enable-UMMailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa997862(v=exchg.150).aspx
        public const string EXCH_ENABLE_UMMAILBOX = "Enable-UMMailbox"; //$NON-NLS-$

        /// <summary>Export-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/dd297959(v=exchg.150).aspx
        public const string EXCH_EXPORT_MAILBOX = "Export-Mailbox"; //$NON-NLS-$

        /// <summary>Get-AcceptedDomain</summary>
        //http://technet.microsoft.com/en-us/library/aa995688(v=exchg.150).aspx
        public const string EXCH_GET_ACCEPTED_DOMAIN = "Get-AcceptedDomain"; //$NON-NLS-$

        /// <summary>Get-ActiveSyncMailboxPolicy</summary>
        //http://technet.microsoft.com/en-us/library/bb124218(v=exchg.150).aspx
        public const string EXCH_GET_ACTIVE_SYNC_MAILBOX_POLICY = "Get-ActiveSyncMailboxPolicy"; //$NON-NLS-$

        /// <summary>Get-CalendarProcessing</summary>
        //http://technet.microsoft.com/en-us/library/aa997444(v=exchg.150).aspx
        public const string EXCH_GET_CALENDAR_PROCESSING = "Get-CalendarProcessing"; //$NON-NLS-$

        /// <summary>Get-CASMailbox</summary>
        //http://technet.microsoft.com/en-us/library/dd297938(v=exchg.150).aspx
        public const string EXCH_GET_CAS_MAILBOX = "Get-CASMailBox"; //$NON-NLS-$

        /// <summary>Get-Contact</summary>
        //http://technet.microsoft.com/en-us/library/aa996915(v=exchg.150).aspx
        public const string EXCH_GET_CONTACT = "Get-Contact"; //$NON-NLS-$

        /// <summary>Get Contacts By Type</summary>
        public const string EXCH_GET_CONTACT_BY_TYPE = "Get Contacts By Type"; //$NON-NLS-$

        /// <summary>Contact</summary>
        public const string EXCH_CONTACT_TYPE = "Contact"; // $NON-NLS-$

        /// <summary>Get-MailBoxStatistics (Disconnected Only)</summary>
        public const string EXCH_GET_DISCONNECTED_MAILBOXES_SERVER = @"Get-MailBoxStatistics -Server:""*"" | Where-Object {$_.DisconnectDate -ne $null}"; //$NON-NLS-$

        /// <summary>Get-DistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/bb123509(v=exchg.150).aspx
        public const string EXCH_GET_DISTRIBUTION_GROUP = "Get-DistributionGroup"; //$NON-NLS-$

        /// <summary>Get-DistributionGroupMember</summary>
        //http://technet.microsoft.com/en-us/library/bb123541(v=exchg.150).aspx
        public const string EXCH_GET_DISTRIBUTION_GROUP_MEMBER = "Get-DistributionGroupMember"; //$NON-NLS-$

        /// <summary>Get-DynamicDistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/bb125130(v=exchg.150).aspx
        public const string EXCH_GET_DYNAMIC_DISTRIBUTION_GROUP = "Get-DynamicDistributionGroup"; //$NON-NLS-$

        /// <summary>Get-ExchangeServer</summary>
        //http://technet.microsoft.com/en-us/library/aa996037(v=exchg.150).aspx
        public const string EXCH_GET_EXCHANGESERVER = "Get-ExchangeServer"; //$NON-NLS-$

        /// <summary>Get-ExchangeServer (Mailbox Only)</summary>
        public const string EXCH_GET_EXCHANGESERVER_MAILBOX = @"Get-ExchangeServer | Where-Object {$_.ServerRole -like  ""*Mailbox*""}"; //$NON-NLS-$

        /// <summary>Get-MailboxExportRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd351147(v=exchg.150).aspx
        public const string EXCH_GET_EXPORT_REQUEST = "Get-MailboxExportRequest"; //$NON-NLS-$

        /// <summary>Get-MailboxExportRequestStatistics</summary>
        //http://technet.microsoft.com/en-us/library/dd297956(v=exchg.150).aspx
        public const string EXCH_GET_EXPORT_REQUEST_STATS = "Get-MailboxExportRequestStatistics"; //$NON-NLS-$

        /// <summary>Get-Group</summary>
        //http://technet.microsoft.com/en-us/library/bb125115(v=exchg.150).aspx
        public const string EXCH_GET_GROUP = "Get-Group"; //$NON-NLS-$

        /// <summary>Get All Groups</summary>
        public const string EXCH_GET_ALL_GROUP = "Get All Groups"; //$NON-NLS-$

        /// <summary>Get Groups By Type</summary>
        public const string EXCH_GET_GROUP_BY_TYPE = "Get Groups By Type"; //$NON-NLS-$

        /// <summary>Group</summary>
        public const string EXCH_GROUP_TYPE = "Group"; //$NON-NLS-$

        /// <summary>Get-GroupMembership</summary>
        //http://technet.microsoft.com/en-us/library/aa998892(v=exchg.150).aspx
        public const string EXCH_GET_GROUP_MEMBERS = "Get-GroupMembership"; //$NON-NLS-$

        /// <summary>Get-MailboxImportRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd297966(v=exchg.150).aspx
        public const string EXCH_GET_IMPORT_REQUEST = "Get-MailboxImportRequest"; //$NON-NLS-$

        /// <summary>Get-MailboxImportRequestStatistics</summary>
        //http://technet.microsoft.com/en-us/library/dd298072(v=exchg.150).aspx
        public const string EXCH_GET_IMPORT_REQUEST_STATS = "Get-MailboxImportRequestStatistics"; //$NON-NLS-$

        /// <summary>Get-MailBox</summary>
        //http://technet.microsoft.com/en-us/library/aa997325(v=exchg.150).aspx
        public const string EXCH_GET_MAILBOX = "Get-MailBox"; //$NON-NLS-$

        /// <summary>Get-MailboxCalendarConfiguration</summary>
        //http://technet.microsoft.com/en-us/library/jj684283(v=exchg.150).aspx
        public const string EXCH_GET_MAILBOX_CALENDAR_CONFIG = "Get-MailboxCalendarConfiguration"; //$NON-NLS-$

        /// <summary>Get-MailboxAutoReplyConfiguration</summary>
        //http://technet.microsoft.com/en-us/library/jj684281(v=exchg.150).aspx
        public const string EXCH_GET_MAILBOX_AUTOREPLY = "Get-MailboxAutoReplyConfiguration"; //$NON-NLS-$

        /// <summary>Get-MailboxDatabase -Server</summary>
        //http://technet.microsoft.com/en-us/library/bb676476(v=exchg.150).aspx
        public const string EXCH_GET_MAILBOX_DATABASE = @"Get-MailboxDatabase -Server:""*"""; //$NON-NLS-$

        /// <summary>Get-MailboxPermission</summary>
        //http://technet.microsoft.com/en-us/library/aa998021(v=exchg.150).aspx
        public const string EXCH_GET_MAILBOX_PERMISSIONS = "Get-MailboxPermission"; //$NON-NLS-$

        /// <summary>Get-MailBoxStatistics</summary>
        //http://technet.microsoft.com/en-us/library/aa995764(v=exchg.150).aspx
        public const string EXCH_GET_MAILBOX_STATISTICS = "Get-MailBoxStatistics"; //$NON-NLS-$

        /// <summary>Get-MailContact</summary>
        //http://technet.microsoft.com/en-us/library/aa998195(v=exchg.150).aspx
        public const string EXCH_GET_MAILCONTACT = "Get-MailContact"; //$NON-NLS-$

        /// <summary>Get-MailUser</summary>
        //http://technet.microsoft.com/en-us/library/aa996934(v=exchg.150).aspx
        public const string EXCH_GET_MAILUSER = "Get-MailUser"; //$NON-NLS-$

        /// <summary>Get-ManagedFolderMailboxPolicy</summary>
        //http://technet.microsoft.com/en-us/library/ff507625(v=exchg.140).aspx
        public const string EXCH_GET_MANAGED_FOLDER_POLICY = "Get-ManagedFolderMailboxPolicy"; //$NON-NLS-$

        /// <summary>Get-MoveRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd335136(v=exchg.150).aspx
        public const string EXCH_GET_MOVE_REQUEST = "Get-MoveRequest"; //$NON-NLS-$

        /// <summary>Get-MoveRequestStatistics</summary>
        //http://technet.microsoft.com/en-us/library/dd335158(v=exchg.150).aspx
        public const string EXCH_GET_MOVE_REQUEST_STATISTICS = "Get-MoveRequestStatistics"; //$NON-NLS-$

        /// <summary>Get-MsolAccountSku</summary>
        //http://technet.microsoft.com/en-us/library/dn194116.aspx
        public const string EXCH_GET_MSOL_ACCOUNT_SKU = "Get-MsolAccountSku"; //$NON-NLS-$

        /// <summary>Get-MSOLUser</summary>
        //http://technet.microsoft.com/en-us/library/dn194120.aspx
        public const string EXCH_GET_MSOLUSER = "Get-MsolUser"; //$NON-NLS-$

        /// <summary>Get-OrganizationConfig</summary>
        public const string EXCH_GET_ORGANIZATION_CONFIG = "Get-OrganizationConfig"; //$NON-NLS-$

        /// <summary>Get-OrganizationalUnit</summary>
        //http://technet.microsoft.com/en-us/library/aa997379(v=exchg.150).aspx
        public const string EXCH_GET_ORGANIZATIONAL_UNIT = "Get-OrganizationalUnit"; //$NON-NLS-$

        /// <summary>Get-OwaMailboxPolicy</summary>
        public const string EXCH_GET_OWA_MAILBOX_POLICY = "Get-OwaMailboxPolicy"; //$NON-NLS-$

        /// <summary>Get-Recipient</summary>
        //http://technet.microsoft.com/en-us/library/bb124813(v=exchg.150).aspx
        public const string EXCH_GET_RECIPIENT = "Get-Recipient"; //$NON-NLS-$

        /// <summary>Get-Recipient</summary>
        //http://technet.microsoft.com/en-us/library/bb124813(v=exchg.150).aspx
        public const string EXCH_GET_RECIPIENT_SINGLE = "Get-SingleRecipient"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa997914(v=exchg.150).aspx
        public const string EXCH_GET_REMOTE_DOMAIN = "Get-RemoteDomain"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/bb125135(v=exchg.150).aspx
        public const string EXCH_GET_REMOVED_MAILBOX = "Get-RemovedMailbox"; //$NON-NLS-$

        /// <summary>Get-MailBoxCalendarSettings</summary>
        public const string EXCH_GET_RESOURCE_CALENDAR = "Get-MailboxCalendarSettings"; //$NON-NLS-$

        /// <summary>Get-PsSession</summary>
        ///<remarks>
        ///<para>No help file on ExMon</para>
        ///<para>Strictly a WinRM/PowerShell command</para>
        ///<para>PowerShell help is available by running Get-PsSession | Get-Member</para>
        ///</remarks>
        public const string EXCH_GET_PSSESSION = "Get-PsSession"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa997270(v=exchg.150).aspx
        public const string EXCH_GET_REMOTE_MAILBOX = "Get-RemoteMailbox"; //$NON-NLS-$

        /// <summary>Get-RetentionPolicy</summary>
        //http://technet.microsoft.com/en-us/library/gg441585(v=exchg.140).aspx
        public const string EXCH_GET_RETENTION_POLICY = "Get-RetentionPolicy"; //$NON-NLS-$

        /// <summary>Get-UMMailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa997289(v=exchg.150).aspx
        public const string EXCH_GET_UM_MAILBOX = "Get-UMMailbox"; //$NON-NLS-$

        /// <summary>Get-UMMailboxPolicy</summary>
        //http://technet.microsoft.com/en-us/library/aa995428(v=exchg.150).aspx
        public const string EXCH_GET_UMMAILBOXPOLICY = "Get-UMMailboxPolicy"; //$NON-NLS-$

        /// <summary>Get-UserPrincipalNamesSuffix</summary>
        //http://technet.microsoft.com/en-us/library/bb125038(v=exchg.150).aspx
        public const string EXCH_GET_UPN_SUFFIX = "Get-UserPrincipalNamesSuffix"; //$NON-NLS-$

        /// <summary>Get-User</summary>
        //http://technet.microsoft.com/en-us/library/bb123778(v=exchg.150).aspx
        public const string EXCH_GET_USER = "Get-User"; //$NON-NLS-$

        /// <summary>Get All Users</summary>
        public const string EXCH_GET_ALL_USERS = "Get All Users"; //$NON-NLS-$

        /// <summary>Get User By Type</summary>
        public const string EXCH_GET_USER_BY_TYPE = "Get User By Type"; //$NON-NLS-$


        /// <summary>Import-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa998690(v=exchg.150).aspx
        public const string EXCH_IMPORT_MAILBOX = "Import-Mailbox"; //$NON-NLS-$

        /// <summary>New-MailboxRepairRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd335277(v=exchg.150).aspx
        public const string EXCH_MAILBOX_REPAIR = "New-MailboxRepairRequest"; //$NON-NLS-$

        /// <summary>Move-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/dd335152(v=exchg.150).aspx
        public const string EXCH_MOVE_MAILBOX = "Move-Mailbox"; //$NON-NLS-$

        /// <summary>New-MoveRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd298174(v=exchg.150).aspx
        public const string EXCH_MOVE_REQUEST = "New-MoveRequest"; //$NON-NLS-$


        /// <summary>New-DistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/ee332353(v=exchg.150).aspx
        public const string EXCH_NEW_DISTRIBUTION_GROUP = "New-DistributionGroup"; //$NON-NLS-$

        /// <summary>New-DynamicDistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/aa998438(v=exchg.150).aspx
        public const string EXCH_NEW_DYNAMIC_DISTRIBUTION_GROUP = "New-DynamicDistributionGroup"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/aa995941(v=exchg.150).aspx
        /// <summary>New-MailboxExportRequest</summary>
        public const string EXCH_NEW_EXPORT_REQUEST = "New-MailboxExportRequest"; //$NON-NLS-$

        /// <summary>New-MailboxImportRequest</summary>
        //http://technet.microsoft.com/en-us/library/aa995814(v=exchg.150).aspx
        public const string EXCH_NEW_IMPORT_REQUEST = "New-MailboxImportRequest"; //$NON-NLS-$

        /// <summary>New-MailContact</summary>
        //http://technet.microsoft.com/en-us/library/aa998011(v=exchg.150).aspx
        public const string EXCH_NEW_MAIL_CONTACT = "New-MailContact"; //$NON-NLS-$

        /// <summary>New-MailUser</summary>
        //http://technet.microsoft.com/en-us/library/aa998011(v=exchg.150).aspx
        public const string EXCH_NEW_MAIL_USER = "New-MailUser"; //$NON-NLS-$

        /// <summary>New-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa996638(v=exchg.150).aspx
        public const string EXCH_NEW_MAILBOX = "New-Mailbox"; //$NON-NLS-$


        /// <summary>Remove-ADPermission</summary>
        //http://technet.microsoft.com/en-us/library/aa997869(v=exchg.150).aspx
        public const string EXCH_REMOVE_AD_PERMISSION = "Remove-ADPermission"; //$NON-NLS-$

        /// <summary>Remove-DistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/bb125151(v=exchg.150).aspx
        public const string EXCH_REMOVE_DISTRIBUTION_GROUP = "Remove-DistributionGroup"; //$NON-NLS-$

        /// <summary>Remove-DynamicDistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/ff933167(v=exchg.150).aspx
        public const string EXCH_REMOVE_DYN_DISTR_GROUP = "Remove-DynamicDistributionGroup"; //$NON-NLS-$

        /// <summary>Remove-MailboxExportRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd351086(v=exchg.150).aspx
        public const string EXCH_REMOVE_EXPORT_REQUEST = "Remove-MailboxExportRequest"; //$NON-NLS-$

        /// <summary>Remove-MailboxImportRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd297962(v=exchg.150).aspx
        public const string EXCH_REMOVE_IMPORT_REQUEST = "Remove-MailboxImportRequest"; //$NON-NLS-$

        /// <summary>Remove-MailContact</summary>
        //http://technet.microsoft.com/en-us/library/aa995801(v=exchg.150).aspx
        public const string EXCH_REMOVE_MAIL_CONTACT = "Remove-MailContact"; //$NON-NLS-$

        /// <summary>Remove-MailUser</summary>
        //http://technet.microsoft.com/en-us/library/aa999896(v=exchg.150).aspx
        public const string EXCH_REMOVE_MAIL_USER = "Remove-MailUser"; //$NON-NLS-$

        /// <summary>Remove-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/bb124952(v=exchg.150).aspx
        public const string EXCH_REMOVE_MAILBOX = "Remove-Mailbox"; //$NON-NLS-$

        /// <summary>Remove-MailboxPermission</summary>
        //http://technet.microsoft.com/en-us/library/bb124891(v=exchg.150).aspx
        public const string EXCH_REMOVE_MAILBOX_PERMISSION = "Remove-MailboxPermission"; //$NON-NLS-$

        /// <summary>Remove-MsolUser</summary>
        //http://technet.microsoft.com/en-us/library/dn194094.aspx
        public const string EXCH_REMOVE_MSOL_USER = "Remove-MsolUser"; //$NON-NLS-$

        /// <summary>Remove-MoveRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd298054(v=exchg.150).aspx
        public const string EXCH_REMOVE_MOVE_REQUEST = "Remove-MoveRequest"; //$NON-NLS-$

        /// <summary>Remove-PSSession *</summary>
        //http://technet.microsoft.com/en-us/library/hh849694.aspx
        public const string EXCH_REMOVE_PSSESSION = "Remove-PSSession *"; //$NON-NLS-$

        /// <summary>Resume-MailboxExportRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd335074(v=exchg.150).aspx
        public const string EXCH_RESUME_EXPORT_REQUEST = "Resume-MailboxExportRequest"; //$NON-NLS-$

        /// <summary>Resume-MailboxImportRequest</summary>
        //http://technet.microsoft.com/en-us/library/dd297949(v=exchg.150).aspx
        public const string EXCH_RESUME_IMPORT_REQUEST = "Resume-MailboxImportRequest"; //$NON-NLS-$

        /// <summary>Set-CalendarProcessing</summary>
        //http://technet.microsoft.com/en-us/library/aa997455(v=exchg.150).aspx
        public const string EXCH_SET_CALENDAR_PROCESSING = "Set-CalendarProcessing"; //$NON-NLS-$

        /// <summary>Set-CASMailBox</summary>
        //http://technet.microsoft.com/en-us/library/aa997471(v=exchg.150).aspx
        public const string EXCH_SET_CAS_MAILBOX = "Set-CASMailBox"; //$NON-NLS-$

        /// <summary>Set-Contact</summary>
        //http://technet.microsoft.com/en-us/library/bb124402(v=exchg.150).aspx
        public const string EXCH_SET_CONTACT = "Set-Contact"; //$NON-NLS-$

        /// <summary>Set-DistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/ee332354(v=exchg.150).aspx
        public const string EXCH_SET_DISTR_GROUP = "Set-DistributionGroup"; //$NON-NLS-$

        /// <summary>Set-DynamicDistributionGroup</summary>
        //http://technet.microsoft.com/en-us/library/aa998910(v=exchg.150).aspx
        public const string EXCH_SET_DYN_DISTR_GROUP = "Set-DynamicDistributionGroup"; //$NON-NLS-$

        /// <summary>Set-MailContact</summary>
        //http://technet.microsoft.com/en-us/library/aa995929(v=exchg.150).aspx
        public const string EXCH_SET_MAIL_CONTACT = "Set-MailContact"; //$NON-NLS-$

        /// <summary>Set-MailUser</summary>
        //http://technet.microsoft.com/en-us/library/aa996281(v=exchg.150).aspx
        public const string EXCH_SET_MAIL_USER = "Set-MailUser"; //$NON-NLS-$

        /// <summary>Set-Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/bb125182(v=exchg.150).aspx
        public const string EXCH_SET_MAILBOX = "Set-MailBox"; //$NON-NLS-$

        /// <summary>Set-MailboxAutoReplyConfiguration</summary>
        //http://technet.microsoft.com/en-us/library/jj684252(v=exchg.150).aspx
        public const string EXCH_SET_MAILBOX_AUTOREPLY = "Set-MailboxAutoReplyConfiguration"; //$NON-NLS-$

        /// <summary>Set-MailboxCalendarConfiguration</summary>
        //http://technet.microsoft.com/en-us/library/jj684255(v=exchg.150).aspx
        public const string EXCH_SET_MAILBOX_CALENDAR_CONFIG = "Set-MailboxCalendarConfiguration"; //$NON-NLS-$

        /// <summary>Set-MsolUserLicense</summary>
        // http://technet.microsoft.com/en-us/library/dn194100.aspx
        public const string EXCH_SET_MSOL_USER_LICENSE = "Set-MsolUserLicense"; //$NON-NLS-$

        /// <summary>Set-MSOLUser</summary>
        // http://technet.microsoft.com/en-us/library/dn194123.aspx
        public const string EXCH_SET_MSOL_USER = "Set-MsolUser"; //$NON-NLS-$

        /// <summary>Set-MSOLUserPassword</summary>
        // http://technet.microsoft.com/en-us/library/dn194137.aspx
        public const string EXCH_SET_MSOL_USER_PASSWORD = "Set-MsolUserPassword"; //$NON-NLS-$

        /// <summary>Set-RemoteMailbox</summary>
        // http://technet.microsoft.com/en-us/library/bb123684(v=exchg.150).aspx
        public const string EXCH_SET_REMOTE_MAILBOX = "Set-RemoteMailbox"; //$NON-NLS-$

        /// <summary>Set-MailboxCalendarSettings</summary>
        // http://technet.microsoft.com/en-us/library/bb124444(v=exchg.150).aspx
        public const string EXCH_SET_RESOURCE_CALENDAR = "Set-MailboxCalendarSettings"; //$NON-NLS-$

        /// <summary>Set-UMMailboxPIN</summary>
        // http://technet.microsoft.com/en-us/library/aa999074(v=exchg.150).aspx
        public const string EXCH_SET_UM_PIN = "Set-UMMailboxPIN"; //$NON-NLS-$

        /// <summary>Set-User</summary>
        // http://technet.microsoft.com/en-us/library/bb125072(v=exchg.150).aspx
        public const string EXCH_SET_USER = "Set-User"; //$NON-NLS-$

        /// <summary>Suspend-MailboxExportRequest</summary>
        // http://technet.microsoft.com/en-us/library/dd335182(v=exchg.150).aspx
        public const string EXCH_SUSPEND_EXPORT_REQUEST = "Suspend-MailboxExportRequest"; //$NON-NLS-$

        /// <summary>Suspend-MailboxImportRequest</summary>
        // http://technet.microsoft.com/en-us/library/dd297975(v=exchg.150).aspx
        public const string EXCH_SUSPEND_IMPORT_REQUEST = "Suspend-MailboxImportRequest"; //$NON-NLS-$

        /// <summary>Update-DistributionGroupMember</summary>
        // http://technet.microsoft.com/en-us/library/bb124260(v=exchg.150).aspx
        public const string EXCH_UPDATE_DISTRIBUTION_GROUP = "Update-DistributionGroupMember"; //$NON-NLS-$
        #endregion

        #region PowerShell Functions

        /// <summary>ConnectExchangeServer</summary>
        public const string SCRIPT_CONNECT_ON_PREMISE = "Connect-ExchangeServer"; //$NON-NLS-$

        /// <summary>ConnectExchangeOnline</summary>
        public const string SCRIPT_CONNECT_ONLINE = "ConnectExchangeOnline"; //$NON-NLS-$

        /// <summary>ConnectMsolService</summary>
        public const string SCRIPT_CONNECT_MSOL = "ConnectMsolService"; //$NON-NLS-$

        /// <summary>ResetPassword</summary>
        public const string EXCH_AD_RESET_PASSWORD = "ResetPassword"; //$NON-NLS-$

        /// <summary>ResetPasswordOnline</summary>
        public const string EXCH_ONLINE_RESET_PASSWORD = "ResetPasswordOnline"; //$NON-NLS-$

        /// <summary>GetSetUserThumbnail</summary>
        public const string EXCH_AD_GETSET_THUMBNAIL = "GetSetUserThumbnail"; //$NON-NLS-$

        //http://technet.microsoft.com/en-us/library/dn194096.aspx
        /// <summary>Restore-MsolUser</summary>
        public const string EXCH_RESTORE_MSOLUSER = "Restore-MsolUser"; //$NON-NLS-$

        /// <summary>Set-ExecutionPolicy</summary>
        public const string SET_EXECUTION_POLICY = "Set-ExecutionPolicy"; //$NON-NLS-$

        #endregion

        #region Exchange Task Activity

        /// <summary>ActiveSync Remote Wipe</summary>
        //http://technet.microsoft.com/en-us/library/aa998062(v=exchg.150).aspx
        public const string TASK_ACTIVESYNC_CLEAR_DEVICE = "ActiveSync Remote Wipe"; //$NON-NLS-$

        /// <summary>Add Mailbox Permission</summary>
        //http://technet.microsoft.com/en-us/library/aa995864(v=exchg.150).aspx
        public const string TASK_ADD_PERMISSION = "Add Mailbox Permission"; //$NON-NLS-$

        /// <summary>Connect Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/aa997686(v=exchg.150).aspx
        public const string TASK_CONNECT_MAILBOX = "Connect Mailbox"; //$NON-NLS-$

        /// <summary>Create an Email Address for User</summary>
        public const string TASK_CREATE_EMAIL_ADDR = "Create an Email Address"; //$NON-NLS-$

        public const string TASK_CREATE_EMAIL_BOX = "Create Mailbox"; //$NON-NLS-$

        /// <summary>Delete Email Address</summary>
        public const string TASK_DEL_EMAIL_ADDR = "Delete Email Address"; //$NON-NLS-$

        public const string TASK_DEL_EMAIL_BOX = "Disable Mailbox"; //$NON-NLS-$

        public const string TASK_DISABLE_ARCHIVE = "Disable Archive"; //$NON-NLS-$

        public const string TASK_DISABLE_UM = "Disable Unified Messaging"; //$NON-NLS-$

        public const string TASK_ENABLE_ARCHIVE = "Enable Archive"; //$NON-NLS-$

        public const string TASK_ENABLE_UM = "Enable Unified Messaging"; //$NON-NLS-$

        public const string TASK_EXPORT_MAILBOX = "Export Mailbox"; //$NON-NLS-$

        public const string TASK_FORCE_UPGRADE = "Upgrade Exchange version"; //$NON-NLS-$

        public const string TASK_GET_GROUP_MEMBERS = "Select Group Members"; //$NON-NLS-$

        public const string TASK_GET_STATISTICS_CSV = "Get Mailbox Statistics CSV"; //$NON-NLS-$

        public const string TASK_GET_STATISTICS_HTML = "Get Mailbox Statistics HTML"; //$NON-NLS-$

        public const string TASK_HIDE_FROM_LISTS = "Hide from Address Lists"; //$NON-NLS-$

        public const string TASK_IMPORT_MAILBOX = "Import Mailbox"; //$NON-NLS-$

        public const string TASK_MAILBOX_REPAIR = "Start Mailbox Repair"; //$NON-NLS-$

        public const string TASK_MOVE_EMAIL_BOX = "Move Mailbox"; //$NON-NLS-$

        public const string TASK_NEW_EXPORT_REQUEST = "Mailbox Export Request"; //$NON-NLS-$

        public const string TASK_NEW_IMPORT_REQUEST = "Mailbox Import Request"; //$NON-NLS-$

        public const string TASK_NEW_MOVE_REQUEST = "Local Move Request"; //$NON-NLS-$

        public const string TASK_NEW_REMOTE_MOVE_REQEST = "Remote Move Request"; //$NON-NLS-$

        public const string TASK_NEW_REMOTE_MOVE_REQUEST = "Remote Move Request"; //$NON-NLS-$

        public const string TASK_RECOVER_MAILBOX = "Recover Deleted Mailbox"; //$NON-NLS-$

        public const string TASK_REMOVE_GROUP = "Remove Group"; //$NON-NLS-$

        public const string TASK_REMOVE_MAIL_CONTACT = "Remove Contact"; //$NON-NLS-$

        public const string TASK_REMOVE_MAIL_USER = "Remove Mail User"; //$NON-NLS-$

        /// <summary>Remove Mailbox</summary>
        //http://technet.microsoft.com/en-us/library/bb124952(v=exchg.150).aspx
        public const string TASK_REMOVE_MAILBOX = "Remove Mailbox"; //$NON-NLS-$

        /// <summary>Remove Mailbox Permission</summary>
        //http://technet.microsoft.com/en-us/library/bb124891(v=exchg.150).aspx
        public const string TASK_REMOVE_PERMISSION = "Remove Mailbox Permission"; //$NON-NLS-$

        public const string TASK_RESET_UM_PIN = "Reset Unified Messaging PIN"; //$NON-NLS-$
        public const string TASK_SET_ALIAS_SIMPLE_NAME = "Change Alias and Simple Display Name"; //$NON-NLS-$

        public const string TASK_SET_MAILBOX_TYPE = "Mailbox Type"; //$NON-NLS-$

        /// <summary>Update User License</summary>
        public const string TASK_SET_USER_LICENSE = "Set User License"; //$NON-NLS-$

        /// <summary>Reset User Password</summary>
        public const string TASK_RESET_USER_PASSWORD = "Reset Password"; //$NON-NLS-$

		/// <summary>Enable a Mail User</summary>
		public const string TASK_ENABLE_MAILUSER = "Create an Email Address for User"; //$NON-NLS-$

		/// <summary>Enable a Mailbox</summary>
		public const string TASK_ENABLE_MAILBOX = "Create Mailbox for User"; //$NON-NLS-$

		/// <summary>Enable a Distribution Group</summary>
		public const string TASK_ENABLE_GROUP = "Create an Email Address for Group"; //$NON-NLS-$

		/// <summary>Enable a Mail Contact</summary>
		public const string TASK_ENABLE_CONTACT = "Create an Email Address for Contact"; //$NON-NLS-$

		public const string TASK_UNHIDE_FROM_LISTS = "Unhide from Address Lists"; //$NON-NLS-$


		public const string EXCH_GET_MAILBOX_STATISTICS_CSV = "Get Mailbox Statistics CSV"; //$NON-NLS-$
		public const string EXCH_GET_MAILBOX_STATISTICS_HTML = "Get Mailbox Statistics HTML"; //$NON-NLS-$


        /// <summary>Anti-Spam Settings</summary>
        public const string SET_ANTISPAM = "Anti-Spam Configuration"; //$NON-NLS-$

        public const string SET_CALENDAR_CONFIGURATION = "Reminder Settings"; //$NON-NLS-$

        /// <summary>Custom Attributes</summary>
        public const string SET_CUSTOM_ATTRIBUTES = "Set Custom Attributes"; //$NON-NLS-$

        /// <summary>Delivery Options</summary>
        public const string SET_DELIVERY_OPTIONS = "Delivery Options"; // $NON-NLS-$

        public const string SET_DYNAMIC_GROUP_CONDITIONS = "Dynamic Group Conditions"; // $NON-NLS-$

        public const string SET_DYNAMIC_GROUP_FILTER = "Dynamic Group Filter"; //$NON-NLS-$

        public const string SET_DYNAMIC_GROUP_FILTER_AND_CONDITIONS = "Dynamic Group Conditions and Recipients Filter"; //$NON-NLS-$

        public const string SET_EMAIL_ADDRESSES = "Email Addresses"; //$NON-NLS-$

        /// <summary>Feature Settings</summary>
        public const string SET_MAILBOX_FEATURES = "Mailbox Features"; //$NON-NLS-$

        /// <summary>Message Delivery Restrictions</summary>
        public const string SET_MESSAGE_DELIVERY_RESTRICTIONS = "Message Delivery Restrictions"; //$NON-NLS-$

        public const string SET_MESSAGE_SIZE_RESTRICTIONS = "Message Size Restrictions"; //$NON-NLS-$

        /// <summary>Records Settings</summary>
        public const string SET_MESSAGING_RECORDS = "Messaging Records Management"; //$NON-NLS-$

        /// <summary>Resource Scheduler</summary>
        /// <remarks>Calendar Processing</remarks>
        public const string SET_RESOURCE_CALENDAR = "Calendar Processing"; //$NON-NLS-$

        /// <summary>Set Capacity</summary>
        /// <remarks>Resource Capacity</remarks>
        public const string SET_RESOURCE_CAPACITY = "Set Capacity"; //$NON-NLS-$

        public const string TASK_SET_MAILTIP = "Set Mailtip"; //$NON-NLS-$

        public const string TASK_GET_MAILTIP = "Get Mailtip"; //$NON-NLS-$

        /// <summary>Storage Quotas</summary>
        public const string SET_STORAGE_QUOTAS = "Storage Quotas"; //$NON-NLS-$

        #endregion

        #region Internal Application properties

        public const string REPORT_TYPE_CSV = "CSV"; //$NON-NLS-$
        public const string REPORT_TYPE_CSV_EXTENSION = ".csv"; //$NON-NLS-$
        public const string REPORT_TYPE_HTML = "HTML"; //$NON-NLS-$
        public const string REPORT_TYPE_HTML_EXTENSION = ".html"; //$NON-NLS-$

        public const string SHOW_DISCONNECTED_MAILBOXES = "Show Disconnected Mailboxes"; //$NON-NLS-$

        /// <summary>Get-MailBoxStatistics (Disconnected Only)</summary>
        public const string EXCH_GET_DISCONNECTED_MAILBOXES_DATABASE = @"Get-MailBoxStatistics -Database:""*"" | Where-Object {$_.DisconnectDate -ne $null}"; //$NON-NLS-$

        public const string EXCH_CLEAN_MAILBOX_DATABASE = "Clean Mailbox Databases"; //$NON-NLS-$
        public const string EXCH_CLEAN_MAILBOX_DATABASE_DB = "Cleanup Agent by Database"; //$NON-NLS-$
        public const string EXCH_CLEAN_MAILBOX_DATABASE_DB_COMMAND = @"Get-MailboxDatabase ""*"" | Clean-MailboxDatabase"; //$NON-NLS-$
        public const string EXCH_CLEAN_MAILBOX_DATABASE_SERVER = "Cleanup Agent by Server"; //$NON-NLS-$
        public const string EXCH_CLEAN_MAILBOX_DATABASE_SERVER_COMMAND = @"Get-MailboxDatabase -Server:""*"" | Clean-MailboxDatabase"; //$NON-NLS-$
        public const string EXCH_CLEAN_MAILBOX_DATABASE_ALL = "Clean All Mailbox Databases"; //$NON-NLS-$
        public const string EXCH_CLEAN_MAILBOX_DATABASE_ALL_COMMAND = @"Get-MailboxDatabase | Clean-MailboxDatabase"; //$NON-NLS-$

        #endregion 

        #region Exchange Server Properties

        public const string EX_ACTIVESYNC_POLICY = "ActiveSyncMailboxPolicy"; //$NON-NLS-$
        public const string EX_ADMIN_DISPLAY_VERSION = "AdminDisplayVersion"; //$NON-NLS-$
        public const string EX_ALIAS = "Alias"; //$NON-NLS-$
        public const string EX_ANTISPAM_BYPASS = "AntispamBypassEnabled"; //$NON-NLS-$
        public const string EX_ANTISPAM_DELETE = "SCLDeleteThreshold"; //$NON-NLS-$
        public const string EX_ANTISPAM_DELETE_ENABLED = "SCLDeleteEnabled"; //$NON-NLS-$
        public const string EX_ANTISPAM_JUNK = "SCLJunkThreshold"; //$NON-NLS-$
        public const string EX_ANTISPAM_JUNK_ENABLED = "SCLJunkEnabled"; //$NON-NLS-$
        public const string EX_ANTISPAM_QUARANTINE = "SCLQuarantineThreshold"; //$NON-NLS-$
        public const string EX_ANTISPAM_QUARANTINE_ENABLED = "SCLQuarantineEnabled"; //$NON-NLS-$
        public const string EX_ANTISPAM_REJECT = "SCLRejectThreshold"; //$NON-NLS-$
        public const string EX_ANTISPAM_REJECT_ENABLED = "SCLRejectEnabled"; //$NON-NLS-$
        public const string EX_ARCHIVE_NAME = "ArchiveName"; //$NON-NLS-$
        public const string EX_AUTHORIZED_DLS = "AcceptMessagesOnlyFromDLMembers"; //$NON-NLS-$
        public const string EX_AUTHORIZED_ORIGINATOR = "AcceptMessagesOnlyFrom"; //$NON-NLS-$
        public const string EX_AUTOMATIC_UPDATE_ADDRESS = "PoliciesIncluded"; // $NON-NLS-$
        public const string EX_CUSTOM_ATTRIBUTE = "customAttribute"; //$NON-NLS-$
        public const string EX_DATABASE = "Database"; //$NON-NLS-$
        public const string EX_DELEGATES_PROP = "GrantSendOnBehalfTo"; //$NON-NLS-$
        public const string EX_DELIVER_TO_BOTH = "DeliverToMailboxAndForward"; //$NON-NLS-$
        public const string EX_DISPLAY_NAME_PROP = "DisplayName"; //$NON-NLS-$
        public const string EX_DISTINGUISHED_NAME = "DistinguishedName"; //$NON-NLS-$
        public const string EX_RECIPIENT_CONTAINER = "RecipientContainer"; //$NON-NLS-$
        public const string EX_DYNAMIC_FILTER = "RecipientFilter"; //$NON-NLS-$
        public const string EX_RECIPIENT_FILTER_TYPE = "recipientFilterType"; //$NON-NLS-$
        public const string EX_EMAIL_ADDRESS = "PrimarySmtpAddress"; // $NON-NLS-$
        public const string EX_EXTERNALGUID = "externaldirectoryobjectid"; //$NON-NLS-$
        public const string EX_EXCH_RECIPIENT_VERSION = "ExchangeVersion"; //$NON-NLS-$
        public const string EX_EXTERNAL_ADDRESS = "ExternalEmailAddress"; //$NON-NLS-$
        public const string EX_FORWARDING_ADDRESS = "ForwardingAddress"; //$NON-NLS-$
        public const string EX_GUID = "Guid"; // $NON-NLS-$
        public const string EX_HIDDEN_GAL = "HiddenFromAddressListsEnabled"; //$NON-NLS-$
        public const string EX_IDENTITY = "Identity"; //$NON-NLS-$
        public const string EX_INCLUDED_RECIPIENTS = "IncludedRecipients"; //$NON-NLS-$
        public const string EX_MANAGED_FOLDER_POLICY = "ManagedFolderMailboxPolicy"; //$NON-NLS-$
        public const string EX_MAX_RECIPIENTS = "RecipientLimits"; //$NON-NLS-$
        public const string EX_MEMBERS = "Members"; //$NON-NLS-$
        public const string EX_MESSAGE_SIZE_RECEIVE = "MaxReceiveSize"; //$NON-NLS-$
        public const string EX_MESSAGE_SIZE_SEND = "MaxSendSize"; //$NON-NLS-$
        public const string EX_MOBILE_CLIENT = "HasActivesyncDevicePartnership"; //$NON-NLS-$
        public const string EX_NAME_PROP = "name"; //$NON-NLS-$
        public const string EX_OBJ_CLASS_DYNAMIC_GROUP = "DynamicDistributionGroup"; //$NON-NLS-$
        public const string EX_OBJ_UM_ENABLED = "UMEnabled"; //$NON-NLS-$
        public const string EX_ORGANIZATIONAL_UNIT = "OrganizationalUnit"; //$NON-NLS-$
        public const string EX_OWA_POLICY = "OwaMailboxPolicy"; //$NON-NLS-$
        public const string EX_PROXY_ADDRESS = "EmailAddresses"; //$NON-NLS-$
        public const string EX_QUOTA_DEFAULTS_DELETED = "UseDatabaseRetentionDefaults"; //$NON-NLS-$
        public const string EX_QUOTA_DUMPSTER = "RecoverableItemsQuota"; //$NON-NLS-$
        public const string EX_QUOTA_DUMPSTER_WARNING = "RecoverableItemsWarningQuota"; //$NON-NLS-$
        public const string EX_QUOTA_RECEIVE = "ProhibitSendReceiveQuota"; //$NON-NLS-$
        public const string EX_QUOTA_RETENTION = "RetainDeletedItemsFor"; //$NON-NLS-$
        public const string EX_QUOTA_RETENTION_ENABLED = "RetainDeletedItemsUntilBackup"; //$NON-NLS-$
        public const string EX_QUOTA_RULES = "RulesQuota"; //$NON-NLS-$
        public const string EX_QUOTA_SEND = "ProhibitSendQuota"; //$NON-NLS-$
        public const string EX_QUOTA_STORAGE_DEFAULTS = "UseDatabaseQuotaDefaults"; //$NON-NLS-$
        public const string EX_QUOTA_WARNING = "IssueWarningQuota"; //$NON-NLS-$
        public const string EX_RECIPIENT_DISPLAY_TYPE_PROP = "RecipientType"; // $NON-NLS-$
        public const string EX_RECIPIENT_TYPE_DETAILS = "RecipientTypeDetails"; //$NON-NLS-$
        public const string EX_REQUIRE_USER_AUTHENTICATION = "RequireSenderAuthenticationEnabled"; //$NON-NLS-$
        public const string EX_RESOURCE_CAPACITY = "ResourceCapacity"; //$NON-NLS-$
        public const string EX_RETENTION_END_SETTING = "EndDateForRetentionHold"; //$NON-NLS-$
        public const string EX_RETENTION_POLICY = "RetentionPolicy"; //$NON-NLS-$
        public const string EX_RETENTION_START_SETTING = "StartDateForRetentionHold"; //$NON-NLS-$
        public const string EX_SERVER_NAME = "ServerName"; // $NON-NLS-$
        public const string EX_SIMPLE_DISPLAY_NAME = "SimpleDisplayName"; //$NON-NLS-$
        public const string EX_UNAUTHORIZED_DLS = "RejectMessagesFromDLMembers"; //$NON-NLS-$
        public const string EX_UNAUTHORIZED_ORIGINATOR = "RejectMessagesFrom"; //$NON-NLS-$
        public const string EX_USER_PRINCIPAL_NAME = "UserPrincipalName"; //$NON-NLS-$
		public const string EX_NONEXCHANGE_USER = "NonExchangeUser"; //$NON-NLS-$

        #endregion

        #region Internal Data Binding Member Properties

        public const string COLUMN_DATA_ACCESSRIGHTS = "AccessRights"; //$NON-NLS-$
        public const string COLUMN_DATA_BAD_ITEMS = "BadItemsEncountered"; // $NON-NLS-$
        public const string COLUMN_DATA_DATABASE_NAME = "DatabaseName"; // $NON-NLS-$
        public const string COLUMN_DATA_DENY = "Deny"; //$NON-NLS-$
        public const string COLUMN_DATA_DEVICE_LAST_SYNC = "LastSuccessSync"; //$NON-NLS-$
        public const string COLUMN_DATA_DEVICE_MODEL = "DeviceModel"; //$NON-NLS-$
        public const string COLUMN_DATA_DEVICE_NAME = "DeviceFriendlyName"; //$NON-NLS-$
        public const string COLUMN_DATA_DEVICE_TYPE = "DeviceType"; //$NON-NLS-$
        public const string COLUMN_DATA_DISPLAYNAME = "DisplayName"; //$NON-NLS-$
        public const string COLUMN_DATA_DISTINGUISHEDNAME = "DistinguishedName"; //$NON-NLS-$
        public const string COLUMN_DATA_IDENTITY = "Identity"; //$NON-NLS-$
        public const string COLUMN_DATA_IS_INHERITED = "IsInherited"; //$NON-NLS-$
        public const string COLUMN_DATA_ITEM_COUNT = "ItemCount"; // $NON-NLS-$
        public const string COLUMN_DATA_LAST_LOGGED_ON_USER = "LastLoggedOnUserAccount"; // $NON-NLS-$
        public const string COLUMN_DATA_MAILBOX_GUID = "MailboxGuid"; // $NON-NLS-$
        public const string COLUMN_DATA_MOVE_DURATION = "OverallDuration"; // $NON-NLS-$
        public const string COLUMN_DATA_MSOL_SERVICE_ID = "MicrosoftOnlineServicesID"; //$NON-NLS-$
        public const string COLUMN_DATA_PERCENT_COMPLETE = "PercentComplete"; // $NON-NLS-$
        public const string COLUMN_DATA_QUEUED_TIME = "QueuedTimestamp"; // $NON-NLS-$
        public const string COLUMN_DATA_REQUEST_GUID = "RequestGuid"; // $NON-NLS-$
        public const string COLUMN_DATA_SERVER_NAME = "ServerName"; // $NON-NLS-$
        public const string COLUMN_DATA_SOURCE_MAILBOX = "SourceMailboxIdentity"; // $NON-NLS-$
        public const string COLUMN_DATA_START_TIME = "StartTimestamp"; // $NON-NLS-$
        public const string COLUMN_DATA_STATUS = "Status"; // $NON-NLS-$
        public const string COLUMN_DATA_TARGET_MAILBOX = "TargetMailboxIdentity"; // $NON-NLS-$
        public const string COLUMN_DATA_TOTAL_ARCHIVE_SIZE = "TotalArchiveSize"; // $NON-NLS-$
        public const string COLUMN_DATA_TOTAL_ITEM_SIZE = "TotalItemSize"; // $NON-NLS-$
        public const string COLUMN_DATA_TOTAL_MAILBOX_SIZE = "TotalMailboxSize"; // $NON-NLS-$
        public const string COLUMN_DATA_UNKNOWN = "Unknown"; //$NON-NLS-$
        public const string COLUMN_DATA_USER = "User"; //$NON-NLS-$
        public const string COLUMN_DATA_WHEN_CHANGED = "WhenChanged"; // $NON-NLS-$
        public const string COLUMN_DATA_WHEN_CHANGED_UTC = "WhenChangedUTC"; // $NON-NLS-$

        #endregion

        #region Constants which have not been incorporated yet

        public const int CP_NOCLOSE_BUTTON = 0x200; //$NON-NLS-$
        public const string EXCHANGE_TASKS_365_HELP_FILE = "ExchangeTasks365.chm"; //$NON-NLS-$
        public const string DYNAMIC_FILTER_MAILBOX_QUERY = "(RecipientType -eq 'UserMailbox')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_MAILUSER_QUERY = "(RecipientType -eq 'MailUser')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_CONTACT_QUERY = "(RecipientType -eq 'MailContact')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_GROUP_QUERY = "(RecipientType -eq 'MailUniversalDistributionGroup') " +
            "-or (RecipientType -eq 'MailUniversalSecurityGroup') " +
            "-or (RecipientType -eq 'MailNonUniversalGroup') " +
            "-or (RecipientType -eq 'DynamicDistributionGroup')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_DISTRIBUTION_GROUP_QUERY = "(RecipientType -eq 'MailUniversalDistributionGroup')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_SECURITY_GROUP_QUERY = "(RecipientType -eq 'MailUniversalSecurityGroup')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_NONUNIVERSAL_GROUP_QUERY = "(RecipientType -eq 'MailNonUniversalGroup')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_DYNAMIC_GROUP_QUERY = "(RecipientType -eq 'DynamicDistributionGroup')"; // $NON-NLS-$
        public const string DYNAMIC_FILTER_RESOURCE_QUERY = "(RecipientType -eq 'UserMailbox') -and (ResourceMetaData -like 'ResourceType:*')"; // $NON-NLS-$

        #endregion
    }
}
