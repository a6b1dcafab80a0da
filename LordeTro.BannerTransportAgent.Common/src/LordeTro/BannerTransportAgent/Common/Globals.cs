/*
 * Process-wide static settings that any caller can read or assign, along with the assembly's
 * version and a beta status fixed at NotBeta.
 */
using LordeTro.Shared.Infrastructure;

namespace LordeTro.BannerTransportAgent.Common {
  public sealed class Globals {
    public const string BetaExpiration = "";

    public static class LogLevel {
      public const EventSeverity Info = EventSeverity.Info;
    }

    public static string OpCo;
    public static bool DebugMode;
    public static bool LogMode;
    public static EventSeverity LogSeverity;
    /// <summary>
    /// Computed once, when the type is initialized, from this assembly's version metadata.
    /// </summary>
    public static readonly string CurrentVersion = typeof(Globals).Assembly.GetName().Version.ToString();

    public static BetaStatus BetaStatus {
      get { return GetBetaStatus(); }
    }

    public static BetaStatus GetBetaStatus() {
      return BetaStatus.NotBeta;
    }
  }
}
