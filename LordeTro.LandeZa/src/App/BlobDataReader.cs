// Stand-in for the product's hidden value table: it decodes nothing and gives back the key itself.
namespace App
{
    internal static class BlobDataReader
    {
        internal static int ReadInt32(int key)
        {
            return key;
        }
    }
}
