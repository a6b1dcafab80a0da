// Stand-in for the agent's hidden value table: it decodes nothing and gives back the key itself.
namespace Holders
{
    public static class Constants
    {
        public static int Get(int key)
        {
            return key;
        }

        public static int GetInt32(int key)
        {
            return Get(key);
        }
    }
}
