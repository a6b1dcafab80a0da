// Plain stand-in for the snap-in's hidden value table: it decodes nothing and gives back the key itself.
namespace App.Licensing
{
    internal static class ValueTable
    {
        internal static int Get(int key)
        {
            return key;
        }

        internal static int GetValue(int key)
        {
            return key;
        }

        internal static int GetInt32(int key)
        {
            return key;
        }

        internal static int ReadInt32(int key)
        {
            return key;
        }

        internal static int c2d73f86c612eeecb72dd5df86c45fcd2(int key)
        {
            return key;
        }

        internal static float GetSingle(int key)
        {
            return key;
        }

        internal static float ReadSingle(int key)
        {
            return key;
        }

        internal static float c6bfda296d258e7b33e16a03cb25830f7(int key)
        {
            return key;
        }
    }
}
