namespace LordeTro.BannerTransportAgent.Common {
  public enum BetaStatus {
    NotBeta,
    Deprecated,
    UnderDevelopment,
    BetaGarrolio,
    BetaVALRITO
  }

  public enum UserType {
    Unknown,
    MailUser,
    Contact,
    Group,
    Domain,
    Leader,
    Worker,
    Mail
  }

  public enum Permission {
    Connect,
    ShowRulesList,
    AddRule,
    ModifyRule,
    DeleteRule,
    SetLicense,
    ShowGlobalConfig,
    ModifyGlobalConfig,
    ShowConnections,
    ModifyPermissions,
    AgentOperations,
    Administration,
    EditRules,
    Send,
    DenySend,
    None,
    Read,
    Modify,
    // The names the ConfigurationPoint service checks, on the default groups' permissions.
    Admin = Administration,
    License = Administration,
    ReadRules = EditRules,
    ModifyRules = EditRules,
    CreateRules = EditRules,
    ReportResult = EditRules,
    RecordResult = Send
  }

  public enum ClientState {
    Connected,
    InvalidConfiguration
  }

  public enum AbsolutePosition {
    TopLeft,
    TopCenter,
    TopRight,
    SideLeft,
    SideRight,
    BottomLeft,
    BottomCenter,
    BottomRight,
    FullScreen
  }

  public enum BannerType {
    Image,
    Text
  }

  public enum ClientType {
    ExchangeAgent
  }

  public enum NotificationType {
    All,
    RuleChanged,
    ConnectionAvailable,
    InfoUpdated,
    PermissionsError,
    InstallationConfiguration,
    RefreshRulesConfiguration
  }
}

namespace LordeTro.BannerTransportAgent.Common.Models.Rules {
  public enum VerticalPosition {
    None,
    Top,
    Middle,
    Bottom
  }

  public enum HorizontalPosition {
    None,
    Left,
    Center,
    Right
  }

  public enum ParameterType {
    Sender,
    Senders = Sender,
    BlockedSubjectKeywords,
    RemovableSubjectKeywords,
    RecipientDomainsAndEmails,
    Domain,
    Subject = BlockedSubjectKeywords,
    Recipient = RecipientDomainsAndEmails
  }

  // The agent judges a condition or exception on the whole message (All) or on each recipient (Received).
  public enum EmailScope {
    All,
    Received
  }
}

namespace LordeTro.BannerTransportAgent.Common.Models.Security {
  public enum MemberType {
    General,
    Role,
    User,
    Group,
    Undefined,
    ADUser,
    ADGroup = Role
  }
}
