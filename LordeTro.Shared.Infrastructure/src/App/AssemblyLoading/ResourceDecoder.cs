// Stand-in for the product's hidden resource decoder: it decodes nothing and gives back the stored bytes as they are.
using System.IO;

namespace App.AssemblyLoading
{
    internal static class ResourceDecoder
    {
        internal static byte[] DecodePayload(int key, Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            return buffer.ToArray();
        }
    }
}
