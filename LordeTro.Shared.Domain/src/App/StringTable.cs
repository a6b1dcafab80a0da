// Stand-in for the hidden string table: it decodes nothing and gives back the key's own text.
namespace App
{
    internal static class StringTable
    {
        public static string ReadString(int key)
        {
            return key.ToString();
        }
    }
}
