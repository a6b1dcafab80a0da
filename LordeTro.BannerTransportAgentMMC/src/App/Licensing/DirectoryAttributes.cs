namespace App.Licensing
{
    /// <summary>
    /// The directory attribute names that MailAddressHelper reads.
    /// </summary>
    internal static class DirectoryAttributes
    {
        internal const string Name = "name";
        internal const string ProxyAddresses = "proxyAddresses";
    }
}
