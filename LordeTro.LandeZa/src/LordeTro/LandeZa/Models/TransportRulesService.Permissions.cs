namespace LordeTro.LandeZa.Models
{
    using System.Linq;
    using System.ServiceModel;

    using LordeTro.BannerTransportAgent.Common;

    public sealed partial class TransportRulesService
    {
        /// <summary>
        ///     Refuses the call unless the groups of the service's security configuration give the permission.
        /// </summary>
        private void CheckPermission(Permission permission)
        {
            if (!GetCurrentUserPermissions().Contains(permission))
            {
                throw new FaultException(string.Format("Permission '{0}' is required.", permission.FriendlyName()));
            }
        }
    }
}
