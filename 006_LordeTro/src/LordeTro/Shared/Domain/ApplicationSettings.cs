namespace LordeTro.Shared.Domain
{
    /// <summary>
    /// Lookups of object classes by their directory names.
    /// </summary>
    public static class ApplicationSettings
    {
        public static readonly ObjectClassLookup Iu = new ObjectClassLookup();

        public static readonly ObjectClassLookup SL = new ObjectClassLookup();

        public sealed class ObjectClassLookup
        {
            public ObjectClasses EnumByXmlID(string id)
            {
                return id.ToObjectClass();
            }
        }
    }
}
