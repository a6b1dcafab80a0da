namespace App.Licensing
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class LocalizedStrings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(EncodedStringTable.ReadString(16656), typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ACTION_DISABLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16727), resourceCulture);
            }
        }

        internal static string ACTION_DISABLE_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16756), resourceCulture);
            }
        }

        internal static string ACTION_ENABLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16795), resourceCulture);
            }
        }

        internal static string ACTION_ENABLE_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16822), resourceCulture);
            }
        }

        internal static string ACTIVATION_WEB
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16859), resourceCulture);
            }
        }

        internal static string AD_CANONICAL_NAME_PROP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16888), resourceCulture);
            }
        }

        internal static string AD_CLASS_PROP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16933), resourceCulture);
            }
        }

        internal static string AD_DISTINGUISHED_NAME_PROP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(16960), resourceCulture);
            }
        }

        internal static string AD_NAME_PROP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17013), resourceCulture);
            }
        }

        internal static string AD_OBJ_CLASS_COMPUTER
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17038), resourceCulture);
            }
        }

        internal static string AD_OBJ_CLASS_CONTACT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17081), resourceCulture);
            }
        }

        internal static string AD_OBJ_CLASS_DYNAMIC_GROUP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17122), resourceCulture);
            }
        }

        internal static string AD_OBJ_CLASS_GROUP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17175), resourceCulture);
            }
        }

        internal static string AD_OBJ_CLASS_USER
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17212), resourceCulture);
            }
        }

        internal static string AD_PROXY_ADDRESS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17247), resourceCulture);
            }
        }

        internal static string AD_ROOTDSE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17280), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Add
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(17301), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Banner
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(17308), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CHECK_UPDATES
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17321), resourceCulture);
            }
        }

        internal static string CHECK_UPDATES_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17348), resourceCulture);
            }
        }

        internal static string CHM_HELP_FILE_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17385), resourceCulture);
            }
        }

        internal static string COLUMN_ANALYTICS_ENABLED
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17422), resourceCulture);
            }
        }

        internal static string COLUMN_CAMPAIGN_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17471), resourceCulture);
            }
        }

        internal static string COLUMN_CAMPAIGNS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17512), resourceCulture);
            }
        }

        internal static string COLUMN_CLICKS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17545), resourceCulture);
            }
        }

        internal static string COLUMN_CONDITIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17572), resourceCulture);
            }
        }

        internal static string COLUMN_ENABLED
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17607), resourceCulture);
            }
        }

        internal static string COLUMN_END_DATE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17636), resourceCulture);
            }
        }

        internal static string COLUMN_EXCEPTIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17667), resourceCulture);
            }
        }

        internal static string COLUMN_PRIORITY
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17702), resourceCulture);
            }
        }

        internal static string COLUMN_ROTATION_WEIGHT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17733), resourceCulture);
            }
        }

        internal static string COLUMN_RULE_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17778), resourceCulture);
            }
        }

        internal static string COLUMN_START_DATE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17811), resourceCulture);
            }
        }

        internal static string COLUMN_TOTAL_BANNERS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17846), resourceCulture);
            }
        }

        internal static string COLUMN_TOTAL_RECIPIENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17887), resourceCulture);
            }
        }

        internal static string COLUMN_UNIQUE_RECIPIENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17934), resourceCulture);
            }
        }

        internal static string COMPANY_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(17983), resourceCulture);
            }
        }

        internal static string COMPANY_WEB
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18008), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap computer
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18031), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CONDITION_RECIPIENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18048), resourceCulture);
            }
        }

        internal static string CONDITION_SENDERS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18089), resourceCulture);
            }
        }

        internal static string CONDITION_SUBJECT_KEYWORDS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18124), resourceCulture);
            }
        }

        internal static string CONDITION_TARGET_RECIPIENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18177), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Config
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18232), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Connect
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18245), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string CONNECT_TO
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18260), resourceCulture);
            }
        }

        internal static string CONNECT_TO_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18281), resourceCulture);
            }
        }

        internal static string CONNECTED_AGENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18312), resourceCulture);
            }
        }

        internal static string CONNECTIONS_CLIENT_TYPE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18345), resourceCulture);
            }
        }

        internal static string CONNECTIONS_HOST_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18392), resourceCulture);
            }
        }

        internal static string CONNECTIONS_USER
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18435), resourceCulture);
            }
        }

        internal static string CONNECTIONS_VERSION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18468), resourceCulture);
            }
        }

        internal static string CREATE_RULE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18507), resourceCulture);
            }
        }

        internal static string CREATE_RULE_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18530), resourceCulture);
            }
        }

        internal static string DESC_CONNECT_TO
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18563), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Disable
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18594), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DomainRoot
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18609), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Down
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18630), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Duplicate
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18639), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DUPLICATE_RULE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18658), resourceCulture);
            }
        }

        internal static string DUPLICATE_RULE_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18687), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Edit
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18726), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Edit_Grey
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18735), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string EDIT_RULE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18754), resourceCulture);
            }
        }

        internal static string EDIT_RULE_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18773), resourceCulture);
            }
        }

        internal static string EMAIL_PREVIEW_HTML
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18802), resourceCulture);
            }
        }

        internal static string EMAIL_PREVIEW_HTML_RULE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18839), resourceCulture);
            }
        }

        internal static string EMAIL_PREVIEW_TEXT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18886), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Enable
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(18923), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ERROR_CORRUPT_CONFIG_FILE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18936), resourceCulture);
            }
        }

        internal static string ERROR_OPEN_CONFIG_FILE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(18987), resourceCulture);
            }
        }

        internal static string ERROR_SAVE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19032), resourceCulture);
            }
        }

        internal static string ERROR_UNKNOWN
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19053), resourceCulture);
            }
        }

        internal static string EVENTLOG_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19080), resourceCulture);
            }
        }

        internal static string EXCEPTION_BLOCKED_SUBJECT_KEYWORDS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19107), resourceCulture);
            }
        }

        internal static string EXCEPTION_RECIPIENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19176), resourceCulture);
            }
        }

        internal static string EXCEPTION_SENDERS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19217), resourceCulture);
            }
        }

        internal static string EXCEPTION_SUBJECT_KEYWORDS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19252), resourceCulture);
            }
        }

        internal static string EXCEPTION_TARGET_RECIPIENTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19305), resourceCulture);
            }
        }

        internal static string FILE_DIALOG_ALLFILES_FILTER
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19360), resourceCulture);
            }
        }

        internal static string FindNow
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19415), resourceCulture);
            }
        }

        internal static string GET_LICENSING
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19430), resourceCulture);
            }
        }

        internal static string GET_LICENSING_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19457), resourceCulture);
            }
        }

        internal static string GLOBAL_CONFIG
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19494), resourceCulture);
            }
        }

        internal static string GLOBAL_CONFIG_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19521), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap ImageBanner
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(19558), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap License
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(19581), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string LICENSE_DAYS_REMAINING
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19596), resourceCulture);
            }
        }

        internal static string LICENSE_RUNS_REMAINING
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19641), resourceCulture);
            }
        }

        internal static string LICENSE_UNIQUE_DAYS_REMAINING
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19686), resourceCulture);
            }
        }

        internal static string LOG_FILE_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19745), resourceCulture);
            }
        }

        internal static string MESSAGE_ARE_YOU_SURE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19772), resourceCulture);
            }
        }

        internal static string MESSAGE_BROWSER_ERROR
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19813), resourceCulture);
            }
        }

        internal static string MESSAGE_CONFIGURE_BANNERS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19856), resourceCulture);
            }
        }

        internal static string MESSAGE_CONNECTED
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19907), resourceCulture);
            }
        }

        internal static string MESSAGE_COPY
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19942), resourceCulture);
            }
        }

        internal static string MESSAGE_CREATE_CAMPAIGN
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(19967), resourceCulture);
            }
        }

        internal static string MESSAGE_DELETE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20014), resourceCulture);
            }
        }

        internal static string MESSAGE_DUPLICATE_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20043), resourceCulture);
            }
        }

        internal static string MESSAGE_DUPLICATE_PRIORITY
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20088), resourceCulture);
            }
        }

        internal static string MESSAGE_ERROR
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20141), resourceCulture);
            }
        }

        internal static string MESSAGE_EVALUATION_LICENSE_1
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20168), resourceCulture);
            }
        }

        internal static string MESSAGE_EVALUATION_LICENSE_3
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20225), resourceCulture);
            }
        }

        internal static string MESSAGE_EVALUATION_LICENSE_5
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20282), resourceCulture);
            }
        }

        internal static string MESSAGE_EVALUATION_LICENSE_7
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20339), resourceCulture);
            }
        }

        internal static string MESSAGE_EVALUATION_LICENSE_9
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20396), resourceCulture);
            }
        }

        internal static string MESSAGE_EXPIRED_EVALUATION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20453), resourceCulture);
            }
        }

        internal static string MESSAGE_IMAGE_FILE_INVALID_SIZE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20506), resourceCulture);
            }
        }

        internal static string MESSAGE_INVALID_DOMAIN
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20569), resourceCulture);
            }
        }

        internal static string MESSAGE_INVALID_LICENSE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20614), resourceCulture);
            }
        }

        internal static string MESSAGE_INVALID_MAIL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20661), resourceCulture);
            }
        }

        internal static string MESSAGE_INVALID_URI
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20702), resourceCulture);
            }
        }

        internal static string MESSAGE_LICENSE_ACTIVATION_PROBLEMS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20741), resourceCulture);
            }
        }

        internal static string MESSAGE_LICENSE_CHECKING
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20812), resourceCulture);
            }
        }

        internal static string MESSAGE_LICENSE_INFO
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20861), resourceCulture);
            }
        }

        internal static string MESSAGE_LICENSE_NO_ACTIVATION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20902), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_CONDITIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(20961), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_EXCEPTIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21014), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_IMAGE_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21067), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21120), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_PARAMETER
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21161), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_PARAMETER_LINE1
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21212), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_PARAMETER_LINE2
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21275), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_PARAMETER_LINK
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21338), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_PARAMETER_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21399), resourceCulture);
            }
        }

        internal static string MESSAGE_MISSING_PARAMS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21462), resourceCulture);
            }
        }

        internal static string MESSAGE_NO_CAMPAIGNS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21507), resourceCulture);
            }
        }

        internal static string MESSAGE_NO_CAMPAIGNS_WARNING1
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21548), resourceCulture);
            }
        }

        internal static string MESSAGE_NO_CAMPAIGNS_WARNING2
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21607), resourceCulture);
            }
        }

        internal static string MESSAGE_NO_RULES_OR_EXCEPTIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21666), resourceCulture);
            }
        }

        internal static string MESSAGE_RESTORE_DEFAULT_SECURITY
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21727), resourceCulture);
            }
        }

        internal static string MESSAGE_SUPPORT_INFO
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21792), resourceCulture);
            }
        }

        internal static string MESSAGE_THANKYOU_EVALUATION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21833), resourceCulture);
            }
        }

        internal static string MESSAGE_UNIQUE_VALUE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21888), resourceCulture);
            }
        }

        internal static string MESSAGE_URL_ERROR
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21929), resourceCulture);
            }
        }

        internal static string MESSAGE_VALIDATION_BANNER
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(21964), resourceCulture);
            }
        }

        internal static string MMC_NODE_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22015), resourceCulture);
            }
        }

        internal static string MMC_NOT_CONNECTED
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22042), resourceCulture);
            }
        }

        internal static string PERMISSIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22077), resourceCulture);
            }
        }

        internal static string PERMISSIONS_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22100), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Preview
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(4341), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap preview1
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22133), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PRODUCT_ABOUT_FILE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22150), resourceCulture);
            }
        }

        internal static string PRODUCT_LICENSE_FILE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22187), resourceCulture);
            }
        }

        internal static string PRODUCT_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22228), resourceCulture);
            }
        }

        internal static string PURCHASE_URL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22253), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Refresh
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22278), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string REFRESH_LIST
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22293), resourceCulture);
            }
        }

        internal static string REFRESH_LIST_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22318), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Remove
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22353), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Required
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(286), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Role
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22366), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Rule
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22375), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Rule_Disabled
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22384), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RULE_DOWN
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22411), resourceCulture);
            }
        }

        internal static string RULE_DOWN_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22430), resourceCulture);
            }
        }

        internal static string RULE_UP
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22459), resourceCulture);
            }
        }

        internal static string RULE_UP_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22474), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Security
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22499), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SHOW_CONNECTIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22516), resourceCulture);
            }
        }

        internal static string SHOW_CONNECTIONS_DESC
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22549), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Subject
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(22592), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SUPPORT_MAIL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22607), resourceCulture);
            }
        }

        internal static string TEXT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22632), resourceCulture);
            }
        }

        internal static string TEXT_CONFIGURATION_POINT_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22641), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_AD_SELECT_OBJECT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22702), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_ADDING_BUTTON_TEXT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22761), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_BANNER_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22824), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_BANNEROPTIONSFORM_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22875), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_BUTTON_BROWSE_TEXT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(22948), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_BUTTON_CANCEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23011), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_BUTTON_CLEAR_RESULTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23064), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_BUTTON_OK
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23131), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_CHECKBOX_STATE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23176), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_COLUMN_HEADER_PATH
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23231), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_COLUMN_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23294), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_COLUMNHEADER_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23343), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_CONNECTION_CONFIG_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23406), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_EDIT_BUTTON
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23479), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_END_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23528), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_EXCEPTIONS_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23573), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_GROUPBOXMAIN_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23632), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_HEADER_VALUES_TEXT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23695), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_CONDITIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23758), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23817), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_INSTRUCTION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23878), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_LINE1
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23939), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_LINE2
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(23988), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_LINK
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24037), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_NAME
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24084), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_OBJECTS_FOUND
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24131), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_PRIORITY
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24196), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_START
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24251), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_SUM_OBJECTS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24300), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_TEXTLINK
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24361), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24416), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL_TITLE_TEXT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24465), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LABEL1_TITLE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24524), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LOCALCONDITION_VALUE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24575), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_LOWER_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24642), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_PAGE_GROUPMAIN
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24691), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_PICTUREBOX_TEXTLINK
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24746), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_PLEASEWAIT_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24811), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_SERACH_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24870), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_TITLE_CAMPAIGN_OPTIONS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24921), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_TITLE_LABEL
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(24992), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_TSMI_EDIT
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25041), resourceCulture);
            }
        }

        internal static string TEXT_PRODUCT_TSMI_REMOVE
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25086), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap TextBanner
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(25135), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TITLE_RULE_CONFIGURATION
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25156), resourceCulture);
            }
        }

        internal static string TITLE_RULE_CONFIGURATION_NEW
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25205), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap TreeRoot
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(25262), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon LordeTro_Icon
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(25279), resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Up
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(25304), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string VALUE_EMPTY
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25309), resourceCulture);
            }
        }

        internal static string VALUE_EMPTY_DOMAIN
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25332), resourceCulture);
            }
        }

        internal static string VALUE_EMPTY_MAIL_ADDRESS
        {
            get
            {
                return ResourceManager.GetString(EncodedStringTable.ReadString(25369), resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Web
        {
            get
            {
                object obj = ResourceManager.GetObject(EncodedStringTable.ReadString(25418), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
