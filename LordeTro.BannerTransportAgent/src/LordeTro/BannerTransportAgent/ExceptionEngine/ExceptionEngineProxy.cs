using System.Threading;

namespace LordeTro.BannerTransportAgent.ExceptionEngine
{
    /// <summary>
    /// Counts the exceptions the agent meets; the count tags each logged exception.
    /// </summary>
    public sealed class ExceptionEngineProxy
    {
        public static readonly ExceptionEngineProxy Default = new ExceptionEngineProxy();

        private int count;

        public object Toll()
        {
            return Interlocked.Increment(ref count);
        }
    }
}
