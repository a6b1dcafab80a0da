using System.Collections;
using System.Data.Common;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace LordeTro.LandeZa.Models.SqlStatsCountStore
{
    /// <summary>
    /// MariaDB 10.6 and later name the utf8 character set "utf8mb3", which the MySQL EF6 provider's client (6.9)
    /// does not know; this teaches it the name, as an alias of utf8, before the first connection.
    /// </summary>
    internal static class MySqlCharSetAlias
    {
        internal static void Register()
        {
            var assembly = typeof(MySql.Data.MySqlClient.MySqlConnection).Assembly;
            var charSetMap = assembly.GetType("MySql.Data.MySqlClient.CharSetMap");
            RuntimeHelpers.RunClassConstructor(charSetMap.TypeHandle);
            var mapping = (IDictionary)charSetMap.GetField("mapping", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (mapping != null && !mapping.Contains("utf8mb3"))
            {
                mapping["utf8mb3"] = mapping["utf8"];
            }
        }
    }
}
