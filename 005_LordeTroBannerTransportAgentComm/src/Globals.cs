namespace LordeTro.BannerTransportAgent.Common {
  public sealed class Globals {
    public const string BetaExpiration = "";

    public static BetaStatus GetBetaStatus() {
      return BetaStatus.NotBeta;
    }
  }
}
