// Plain stand-in for the picker's hidden string table: it decodes nothing; each reader gives back its key's own text.
namespace App.Licensing
{
    internal static class StringTable
    {
        internal static string ReadString(int key)
        {
            return key.ToString();
        }

        internal static string ExistedInAllowedList { get { return "ExistedInAllowedList"; } }

        internal static string PromotedTip { get { return "PromotedTip"; } }

        internal static string EntryColumnHeader { get { return "EntryColumnHeader"; } }

        internal static string Edit { get { return "Edit"; } }

        internal static string OK { get { return "OK"; } }

        internal static string Cancel { get { return "Cancel"; } }
    }
}
