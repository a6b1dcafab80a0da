/*
 * Wraps a Permission for display and exposes it as a settable property. DisplayName is rebuilt
 * from the current Permission's ToString on every read, so it follows any change made through the
 * setter.
 */
using LordeTro.BannerTransportAgent.Common;

namespace LordeTro.BannerTransportAgentMMC.ViewModels
{
    public sealed class PermissionViewModel
    {

        private Permission _permission;
        public PermissionViewModel(Permission permission)
        {
            _permission = permission;
        }

        public string DisplayName
        {
            get
            {
                return Permission.ToString();

            }
        }

        public Permission Permission
        {
            get { return _permission; }
            set { _permission = value; }
        }


    }
}
