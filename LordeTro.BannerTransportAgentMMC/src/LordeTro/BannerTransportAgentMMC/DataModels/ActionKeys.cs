using LordeTro.BannerTransportAgentMMC.Properties;

namespace LordeTro.BannerTransportAgentMMC.DataModels
{
    /// <summary>
    /// The tags of the actions that RulesSelectionControl offers, as RulesSelectionFormView dispatches them.
    /// </summary>
    internal static class ActionKeys
    {
        // actions of the view
        internal static readonly string NewActionKey = Resources.Tasks_Rules_Action1;
        internal static readonly string RefreshActionKey = Resources.Tasks_Rules_Action2;
        internal static readonly string ConnectionsActionKey = Resources.Tasks_Rules_Action3;
        internal static readonly string PermissionsActionKey = Resources.Tasks_Rules_Action4;
        internal static readonly string GlobalSettingsActionKey = Resources.Tasks_Rules_Action5;
        internal static readonly string TaskRunningLicense = Resources.Tasks_Rules_Action6;
        internal static readonly string CheckForUpdatesActionKey = Resources.Tasks_Rules_Action7;

        // actions of the selected rules
        internal static readonly string PropertiesActionKey = Resources.Tasks_Rule_Edit;
        internal static readonly string EnableRuleActionKey = Resources.Tasks_Rule_Enable;
        internal static readonly string DisableRuleActionKey = Resources.Tasks_Rule_Disable;
        internal static readonly string EnableSelectedActionKey = Resources.Tasks_Rule_EnableSelected;
        internal static readonly string DisableSelectedActionKey = Resources.Tasks_Rule_DisableSelected;
        internal static readonly string CopyRuleActionKey = Resources.Tasks_Rule_Copy;
        internal static readonly string MoveUpActionKey = Resources.Tasks_Rule_MoveUp;
        internal static readonly string MoveDownActionKey = Resources.Tasks_Rule_MoveDown;
        internal static readonly string DeleteActionKey = Resources.Tasks_Rule_Delete;
    }

    /// <summary>Indexes of the rule images in the list's image list.</summary>
    internal enum ImagesIndex
    {
        RuleEnabled = 0,
        RuleNotEnabled = 1
    }
}
