namespace LordeTro.Shared.Domain
{
    /// <summary>
    /// Lookups of object classes by their directory names.
    /// </summary>
    public static class ObjectClassLookups
    {
        public static readonly ObjectClassLookup Primary = new ObjectClassLookup();

        public static readonly ObjectClassLookup Fallback = new ObjectClassLookup();

        public sealed class ObjectClassLookup
        {
            public ObjectClasses FromClassName(string id)
            {
                return id.ToObjectClass();
            }
        }
    }
}
