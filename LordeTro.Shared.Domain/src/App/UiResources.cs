namespace App { 
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
internal sealed class UiResources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal UiResources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (ReferenceEquals(resourceMan, null))
            {
                var temp = new ResourceManager(StringTable.ReadString(2101), typeof(UiResources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get { return resourceCulture; }
        set { resourceCulture = value; }
    }

    internal static string CONNECTION_AUTO => ResourceManager.GetString("CONNECTION_AUTO", Culture);

    internal static string CONNECTION_ONLINE => ResourceManager.GetString("CONNECTION_ONLINE", Culture);

    internal static string CONNECTION_OPTION => ResourceManager.GetString("CONNECTION_OPTION", Culture);

    internal static string CONNECTION_STATIC => ResourceManager.GetString("CONNECTION_STATIC", Culture);

    internal static string ENTIRE_DIRECTORY => ResourceManager.GetString("ENTIRE_DIRECTORY", Culture);

    internal static string GC_PREFIX => ResourceManager.GetString("GC_PREFIX", Culture);

    internal static string LDAP_PREFIX => ResourceManager.GetString("LDAP_PREFIX", Culture);

    internal static string MESSAGE_COMMAND_NOT_FOUND => ResourceManager.GetString("MESSAGE_COMMAND_NOT_FOUND", Culture);

    internal static string MESSAGE_CONNECTING_MSONLINE => ResourceManager.GetString("MESSAGE_CONNECTING_MSONLINE", Culture);

    internal static string MESSAGE_CONNECTION_FAILED => ResourceManager.GetString("MESSAGE_CONNECTION_FAILED", Culture);

    internal static string MESSAGE_INCOMPATIBLE_VERSION => ResourceManager.GetString("MESSAGE_INCOMPATIBLE_VERSION", Culture);

    internal static string MESSAGE_NOT_CONNECTED => ResourceManager.GetString("MESSAGE_NOT_CONNECTED", Culture);

    internal static string MESSAGE_ONLINE_CONNECTION_FAILED => ResourceManager.GetString("MESSAGE_ONLINE_CONNECTION_FAILED", Culture);

    internal static string SetMsolUserLicense => ResourceManager.GetString("SetMsolUserLicense", Culture);

    internal static string LordeTro_ConnectFunctions => ResourceManager.GetString("LordeTro_ConnectFunctions", Culture);

    internal static string LordeTro_ConnectMsolService => ResourceManager.GetString("LordeTro_ConnectMsolService", Culture);

    internal static string LordeTro_ConnectOnline => ResourceManager.GetString("LordeTro_ConnectOnline", Culture);

    internal static string LordeTro_GetSetThumbnails => ResourceManager.GetString("LordeTro_GetSetThumbnails", Culture);

    internal static string LordeTro_ResetPassword => ResourceManager.GetString("LordeTro_ResetPassword", Culture);

    internal static string LordeTro_ResetPasswordOnline => ResourceManager.GetString("LordeTro_ResetPasswordOnline", Culture);

    internal static string LordeTro_Statistics_CSV => ResourceManager.GetString("LordeTro_Statistics_CSV", Culture);

    internal static string LordeTro_Statistics_HTML => ResourceManager.GetString("LordeTro_Statistics_HTML", Culture);
}
}
