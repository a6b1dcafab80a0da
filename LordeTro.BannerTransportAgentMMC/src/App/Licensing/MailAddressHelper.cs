/*
 * Provides helpers for the mail and licensing code. They read attributes of directory entries and
 * pick one mail address out of a multi-valued attribute. They also check list view items for
 * duplicate text, resolve the service endpoint address and pass it to FileChecker.Check, and match
 * strings against regex patterns. EndPointAddress is static state shared by
 * ReloadEndpointConfiguration, TryConnect and ConfigureService. Whichever of them runs last
 * decides its value. Nearly every string, count, index and boolean comes from EncodedStringTable
 * or ValueTable through the three private lookup helpers at the end. Exceptions are logged through
 * Logger and turned into null, an empty string or a table-read boolean rather than rethrown.
 */
using System;
using LordeTro.Shared.Infrastructure;
using System.IO;
using System.DirectoryServices;
using System.Resources;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Configuration;
using System.ServiceModel.Configuration;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace App.Licensing
{
    /// <summary>
    /// Helper methods for mail addresses, directory lookups and the service endpoint address
    /// </summary>
    internal sealed class MailAddressHelper
    {
        #region constants

        /// <summary>
        /// Constant for validating email
        /// </summary>
        const string EmailPattern = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
            @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
                      @".)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

        /// <summary>
        /// Accepts host names of 1 to 254 characters overall, made of labels of 1 to 63 letters,
        /// digits, underscores or hyphens, ending in an alphabetic label of at least two letters. A
        /// label may not start with a dot or hyphen or end with a hyphen, so "mail.example.com"
        /// matches and "-a.com" does not.
        /// </summary>
        const string DomainPattern = @"(?=^.{1,254}$)(^(?:(?!\.|-)[a-zA-Z0-9_\-]{1,63}(?<!-)\.?)+(?:[a-zA-Z]{2,})$)";
        #endregion

        #region WCF CONFIGURATIONS

        /// <summary>
        /// this property is used to assign the server endpoint address
        /// </summary>
        internal static string EndPointAddress { get; set; }
        #endregion

        #region DIRECTORY LOOKUP
        /// <summary>
        /// Reads an attribute of a directory entry
        /// </summary>
        /// <param name="path">path of the directory entry</param>
        /// <param name="attributeName">name of the attribute</param>
        /// <returns>attribute value, null if failed</returns>
        internal static string GetDirectoryAttribute(string path, string attributeName)
        {
            // Declared outside the try so the finally block can close the entry on every exit
            // path.
            DirectoryEntry entry = null;
            try
            {
                // Missing arguments give null without touching the directory; the finally still
                // runs, but entry is null there.
                if (string.IsNullOrEmpty(path) ||
                    string.IsNullOrEmpty(attributeName))
                    return null;

                // Starting from an empty string lets a readable attribute with no usable values
                // return "" instead of null, which signals failure.
                string value = string.Empty;

                // Callers may pass the path with or without the table prefix; it is added only
                // when absent, so it never appears twice.
                if (!path.StartsWith(GetTextFromResourceFile(32578)))
                {
                    path = string.Concat(GetTextFromResourceFile(32578), path);
                }

                // DirectoryEntry binds lazily, so a bad path usually fails on the Name or
                // Properties access below and lands in the catch block.
                entry = new DirectoryEntry(path);
                // The name attribute comes from entry.Name rather than the property collection; an
                // empty name leaves value as "".
                if (string.Equals(attributeName, DirectoryAttributes.Name))
                {
                    if (!string.IsNullOrEmpty(entry.Name))
                        value = entry.Name;
                }
                else
                {
                    // Any other attribute is read from the property collection of the entry.
                    PropertyValueCollection collection = entry.Properties[attributeName];
                    if (collection != null)
                    {
                        // The collection count chooses the branch: one table count reads a single
                        // element by table index, and a count above another table value joins all
                        // values.
                        if (collection.Count == GetIntegerFromResourceFile(12584))
                        {
                            if (collection[GetIntegerFromResourceFile(12588)] != null)
                                value = collection[GetIntegerFromResourceFile(12592)].ToString();
                        }
                        else if (collection.Count > GetIntegerFromResourceFile(12596))
                        {
                            // Each non-null value is appended followed by the table separator, so
                            // the result ends with a trailing separator and null values are
                            // skipped.
                            foreach (object obj in collection)
                            {
                                if (obj != null)
                                    value = string.Concat(value, obj.ToString(), GetTextFromResourceFile(32593));
                            }
                        }
                    }
                }
                return value;
            }
            catch (Exception e)
            {
                // The log entry joins message, source and stack trace with table separators, and
                // the null return tells callers the lookup failed.
                Logger.Instance.Log(string.Concat(new string[]{e.Message,
                    GetTextFromResourceFile(32596), e.Source,
                    GetTextFromResourceFile(1898), e.StackTrace}));
                return null;
            }
            finally
            {
                // Closes the entry after the early return, a normal return or an exception alike.
                if (entry != null)
                    entry.Close();
            }
        }

        /// <summary>
        /// Get the mail address stored for the directory entry
        /// </summary>
        /// <param name="path">path of the directory entry</param>
        /// <returns>mail address</returns>
        internal static string ExtractEmailAddress(string path)
        {
            try
            {
                string address = string.Empty;
                // Reads the proxy addresses through GetDirectoryAttribute, so a failed lookup
                // (null) or empty attribute yields an empty result.
                string addresses = GetDirectoryAttribute(path, DirectoryAttributes.ProxyAddresses);

                if (!string.IsNullOrEmpty(addresses))
                {
                    // Splits the joined attribute text back into entries on a character whose code
                    // comes from the value table.
                    string[] s = addresses.Split(new char[] { (char)GetIntegerFromResourceFile(12632) });
                    foreach (string service in s)
                    {
                        // Pieces no longer than a table length, empty ones included, are skipped
                        // before their prefix is cut out.
                        if (service.Length > GetIntegerFromResourceFile(12640))
                        {
                            // The prefix is upper-cased before the ordinal comparison, so its case
                            // in the directory does not matter against an upper-case table string.
                            if (string.Equals(service.Substring(GetIntegerFromResourceFile(12644), GetIntegerFromResourceFile(12648)).ToUpper(), GetTextFromResourceFile(32663)))
                            {
                                // A piece is taken if it contains a table marker at or past a
                                // table position, or if it is the only piece. Later matches
                                // overwrite earlier ones, so the last accepted piece wins.
                                if (service.IndexOf(GetTextFromResourceFile(32674)) >= GetIntegerFromResourceFile(12652) || s.Length == GetIntegerFromResourceFile(12656))
                                    address = service.Substring(GetIntegerFromResourceFile(12660));
                            }
                        }
                    }
                }
                return address;
            }
            catch (Exception e)
            {
                Logger.Instance.Log(string.Concat(new string[]{GetTextFromResourceFile(32685),
                    e.Message,GetTextFromResourceFile(1893), 
                    e.Source,GetTextFromResourceFile(1898), 
                    e.StackTrace}));
                // Failure returns "" just like no match, so callers cannot tell the two apart.
                return string.Empty;
            }
        }
        #endregion

        #region LIST ENTRIES
        /// <summary>
        /// check whether another item of the list has the same text
        /// </summary>
        /// <param name="listView">list to search</param>
        /// <param name="item">item to compare</param>
        /// <returns>true if matched else false</returns>
        internal static bool HasDuplicateListItem(ListView listView, ListViewItem item)
        {
            // Starts from a table boolean, which stays the result when the list or item is null or
            // the list is too small.
            bool isDuplicate = GetBooleanFromResourceFile(12696);

            try
            {
                if (listView != null)
                {
                    if (item != null)
                    {
                        if (listView.Items.Count > GetIntegerFromResourceFile(12700))
                        {
                            foreach (ListViewItem listItem in listView.Items)
                            {
                                // Items are compared by Text with the ignore-case flag from the
                                // table. The Index check keeps an item from matching itself, while
                                // an item outside any list has Index -1 and matches any equal
                                // text.
                                if (string.Compare(listItem.Text, item.Text, GetBooleanFromResourceFile(12704)) == 0)
                                {
                                    if (listItem.Index != item.Index)
                                    {
                                        // The first duplicate found ends the search.
                                        isDuplicate = GetBooleanFromResourceFile(12708);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Log(string.Concat(new string[]{GetTextFromResourceFile(32722),
                    e.Message,GetTextFromResourceFile(1893), 
                    e.Source,GetTextFromResourceFile(1898), 
                    e.StackTrace}));
                isDuplicate = GetBooleanFromResourceFile(12740);
            }
            return isDuplicate;
        }
        #endregion
        
        #region ENDPOINT METHODS

        /// <summary>
        /// Loads the server settings and assigns the endpoint address
        /// </summary>
        /// <returns>result of the endpoint check</returns>
        internal static bool ReloadEndpointConfiguration()
        {
            try
            {
                // The severity is a table integer cast to EventSeverity.
                Logger.Instance.Log(
                 GetTextFromResourceFile(32761), (EventSeverity)GetIntegerFromResourceFile(12744));
                // Refreshes the shared settings before their server name and port are checked.
                ServerSettings.Instance.Load();
                // EndPointAddress is cleared before ConfigureService because that method does
                // nothing while the address is non-empty; it then fills the address and settings
                // from the configuration file.
                if (string.IsNullOrEmpty(ServerSettings.Instance.ServerName)
                    || string.IsNullOrEmpty(ServerSettings.Instance.Port))
                {
                    EndPointAddress = string.Empty;
                    ConfigureService();
                }
                else
                    EndPointAddress = Path.Combine(GetTextFromResourceFile(31297), 
                        GetTextFromResourceFile(31376), ServerSettings.Instance.ServerName, ServerSettings.Instance.Port);

                Logger.Instance.Log(
                   string.Concat(GetTextFromResourceFile(32874), EndPointAddress), (EventSeverity)GetIntegerFromResourceFile(12748));

                // A LoginForm is constructed when no address could be found; this method does not
                // keep the instance.
                if (string.IsNullOrEmpty(EndPointAddress))
                    new LoginForm();

                // The check runs even on an empty address, and its result is what callers receive.
                return FileChecker.Check(EndPointAddress);
            }
            catch (Exception e)
            {

                Logger.Instance.Log(string.Concat(new string[]{GetTextFromResourceFile(32971)
                    , e.Message
                       ,GetTextFromResourceFile(1893)
                       , e.Source
                       ,GetTextFromResourceFile(1898)
                       ,e.StackTrace}));
                return GetBooleanFromResourceFile(12780);
            }
        }

        /// <summary>
        /// Assigns the given endpoint address
        /// </summary>
        /// <returns>result of the endpoint check</returns>
        internal static bool TryConnect(string endPointAddress)
        {
            try
            {
                // The address is stored before the check, so it stays set even when the check
                // fails or throws.
                EndPointAddress = endPointAddress;
                return FileChecker.Check(endPointAddress);
            }
            catch (Exception e)
            {
                Logger.Instance.Log(string.Concat(new string[]{GetTextFromResourceFile(32971)
                    , e.Message
                       ,GetTextFromResourceFile(1893)
                       , e.Source
                       ,GetTextFromResourceFile(1898)
                       ,e.StackTrace}));
                return GetBooleanFromResourceFile(12812);
            }
        }

        /// <summary>
        /// Reads the endpoint address from the application configuration file and stores its server and port
        /// </summary>
        static void ConfigureService()
        {
            // Never overwrites an address that is already set.
            if (string.IsNullOrEmpty(EndPointAddress))
            {
                // Opens the configuration belonging to the assembly that contains this class,
                // found by its file location.
                string file = Assembly.GetAssembly(typeof(MailAddressHelper)).Location;
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(file);
                ServiceModelSectionGroup serviceModelSectionGroup = ServiceModelSectionGroup.GetSectionGroup(configuration);
                if (serviceModelSectionGroup != null)
                {
                    ClientSection clientSection = serviceModelSectionGroup.Client;
                    foreach (ChannelEndpointElement element in clientSection.Endpoints)
                    {
                        // Endpoints are matched by a table name, and when several match, the last
                        // one sets the address and settings.
                        if (string.Equals(element.Name, GetTextFromResourceFile(33026)))
                        {
                            EndPointAddress = element.Address.ToString();
                            // The full configured address is kept in EndPointAddress; a host and
                            // port fragment is then cut out between two table markers.
                            int index = EndPointAddress.IndexOf(GetTextFromResourceFile(33109));
                            int end = EndPointAddress.IndexOf(GetTextFromResourceFile(33114), index + GetIntegerFromResourceFile(12816));
                            // The fragment is used only when the first marker exists and the end
                            // marker lies far enough after it; otherwise the settings stay
                            // unchanged.
                            if (index >= GetIntegerFromResourceFile(12820) && end > index + GetIntegerFromResourceFile(12824))
                            {
                                string text = EndPointAddress.Substring(index + GetIntegerFromResourceFile(12828), end - index + GetIntegerFromResourceFile(12832));
                                // The first piece becomes ServerName, and Port is set only when a
                                // second piece exists.
                                string[] temp = text.Split(new Char[] { (char)GetIntegerFromResourceFile(12844) });
                                ServerSettings.Instance.ServerName = temp[GetIntegerFromResourceFile(12848)];
                                if (temp.Length > GetIntegerFromResourceFile(12852))
                                    ServerSettings.Instance.Port = temp[GetIntegerFromResourceFile(12856)];
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Validations

        /// <summary>
        /// The pattern comes from the string table, and Regex.IsMatch throws ArgumentNullException
        /// for a null address.
        /// </summary>
        internal static bool IsValidEmail(string address)
        {
            return Regex.IsMatch(address, GetTextFromResourceFile(33117));
        }

        /// <summary>
        /// Same as IsValidEmail with the domain pattern from the string table; a null domain
        /// throws.
        /// </summary>
        internal static bool IsValidDomain(string domain)
        {
            return Regex.IsMatch(domain, GetTextFromResourceFile(33353));
        }
        #endregion

        #region Stored values

        /// <summary>
        /// Every text used here, including log separators and regex patterns, goes through this
        /// lookup by id.
        /// </summary>
        static string GetTextFromResourceFile(int id)
        {
            return EncodedStringTable.ReadString(id);
        }

        /// <summary>
        /// Counts, indexes, offsets, separator character codes and severities all come from
        /// ValueTable by id.
        /// </summary>
        static int GetIntegerFromResourceFile(int id)
        {
            return ValueTable.GetValue(id);
        }

        /// <summary>
        /// Any nonzero table value means true, so only 0 gives false.
        /// </summary>
        static bool GetBooleanFromResourceFile(int id)
        {
            return GetIntegerFromResourceFile(id) != 0;
        }
        #endregion
    }
}
