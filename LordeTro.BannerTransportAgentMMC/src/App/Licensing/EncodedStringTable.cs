// Plain stand-in for the snap-in's hidden string table: it decodes nothing and gives back the key's own text.
namespace App.Licensing
{
    internal static class EncodedStringTable
    {
        internal static string ReadString(int key)
        {
            return key.ToString();
        }
    }
}
