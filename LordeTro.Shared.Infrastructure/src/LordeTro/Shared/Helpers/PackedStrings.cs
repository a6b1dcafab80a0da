// Stand-in for the product's hidden string table: it decodes nothing and gives back the key's own text.
namespace LordeTro.Shared.Helpers
{
    public static class PackedStrings
    {
        public static string ReadString(int key)
        {
            return key.ToString();
        }
    }
}
