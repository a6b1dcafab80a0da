using System;

namespace LordeTro.Shared.Infrastructure.Reporting
{
    public sealed class LoggerProxy
    {
        public static readonly LoggerProxy Default = new LoggerProxy();

        public void Exception(object token, Exception exception, string message)
        {
            Logger.Instance.WriteException(exception, string.Format("[{0}] {1}", token, message));
        }
    }
}
