using System.ServiceModel;

namespace LordeTro.BannerTransportAgent.Common.Interfaces {
  public interface ITransportRulesCallback {
    [OperationContract(IsOneWay = true)]
    void NotifyUpdate(NotificationType notificationType);
  }
}
