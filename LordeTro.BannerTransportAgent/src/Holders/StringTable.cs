// Stand-in for the agent's hidden string table: it decodes nothing and gives back the key's own text.
namespace Holders
{
    public static class StringTable
    {
        public static string Get(int key)
        {
            return key.ToString();
        }

        public static string GetString(int key)
        {
            return Get(key);
        }
    }
}
