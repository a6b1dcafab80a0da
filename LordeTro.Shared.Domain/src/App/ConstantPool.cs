// Stand-in for the hidden value table: it decodes nothing and gives back the key itself.
namespace App
{
    internal static class ConstantPool
    {
        public static int ReadInt32(int key)
        {
            return key;
        }
    }
}
