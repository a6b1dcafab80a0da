// Stand-in for the product's hidden string table: it decodes nothing and gives back the key's own text.
namespace App
{
    internal static class BlobStringReader
    {
        internal static string ReadString(int key)
        {
            return key.ToString();
        }
    }
}
