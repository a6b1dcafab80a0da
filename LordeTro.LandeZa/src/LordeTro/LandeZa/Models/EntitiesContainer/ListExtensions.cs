using System.Collections.Generic;

namespace LordeTro.LandeZa.Models.EntitiesContainer
{
    public static class ListExtensions
    {
        /// <summary>
        /// A new list holding the same items, so reordering it leaves the source list's order as it was.
        /// </summary>
        public static List<T> Clone<T>(this List<T> items)
        {
            return new List<T>(items);
        }
    }
}
