using System.IO;
using System.Runtime.Serialization.Json;

namespace GoogleAnalyticsFetch.Models
{
    /// <summary>
    /// Reads the analytics data files, which are JSON.
    /// </summary>
    public sealed class JsonStorageReader
    {
        public T DeserializeJsonData<T>(byte[] data) where T : class
        {
            using (var stream = new MemoryStream(data))
            {
                return new DataContractJsonSerializer(typeof(T)).ReadObject(stream) as T;
            }
        }
    }
}
