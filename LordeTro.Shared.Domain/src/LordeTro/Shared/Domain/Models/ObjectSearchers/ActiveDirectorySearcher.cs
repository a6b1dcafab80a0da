/*
 * Runs Active Directory searches and turns each hit into an ObjectSearchResult with a display
 * name, an id in the chosen format, a category and mail details. StartSearch builds the LDAP
 * filter from Filter and the constructor's pattern, then binds to Scope or a parameterless
 * DirectoryEntry. It streams results to a caller-supplied delegate in batches, reusing one
 * internal list for every batch. Search is the synchronous form: it passes AddSearchResults as the
 * delegate, so the batches collect in _searchResults, which it returns. StopSearch sets a flag
 * that the result loop checks before each hit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.DirectoryServices;
using System.Linq;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Infrastructure;

namespace LordeTro.Shared.Domain.Models.ObjectSearchers
{
    /// <summary>
    /// Provides a searcher class for use with Active Directory.
    /// </summary>
    public sealed class ActiveDirectorySearcher : IObjectSearcher
    {
        /// <summary>
        /// Setting for searching recipients.
        /// </summary>
        public const string LDAP_FILTER_RECIPIENTS = "(&(|(&(objectCategory=person)(objectClass=user))(objectCategory=group)(objectClass=contact))(proxyAddresses=*)(name={0}))";

        /// <summary>
        /// Setting for searching users and groups.
        /// </summary>
        public const string LDAP_FILTER_USERS_GROUPS = "(&(|(&(objectCategory=person)(objectClass=user))(objectCategory=group))(name={0}))";

        /// <summary>
        /// Setting for searching mail enabled users and groups.
        /// </summary>
        public const string LDAP_FILTER_USERS_GROUPS_MAILENABLED = "(&(|(&(objectCategory=person)(objectClass=user))(objectCategory=group))(proxyAddresses=*)(name={0}))";

        /// <summary>
        /// Setting for searching organizational units and domains.
        /// </summary>
        public const string LDAP_FILTER_CONTAINERS = "(&(|(objectCategory=organizationalUnit)(objectCategory=domainDNS))(name={0}))";

        /// <summary>
        /// Setting for searching users with mailboxes.
        /// </summary>
        public const string LDAP_FILTER_MAILBOX = "(&(&(objectCategory=person)(objectClass=user))(proxyAddresses=*)(homeMDB=*)(|(name={0})(sAMAccountName={0})(mailNickname={0})))";

        /// <summary>
        /// Setting for searching users, groups and permissions.
        /// </summary>
        public const string LDAP_FILTER_PERMISSIONS = "(&(|(mailNickname={0})(name={0})(sAMAccountName={0}))(!groupType=2)(!groupType=4)(!groupType=8)(|(&(objectCategory=person)(objectClass=user))(objectCategory=group)(objectCategory=foreignSecurityPrincipal)))";

        /// <summary>
        /// Setting for searching members of a group.
        /// </summary>
        public const string LDAP_FILTER_MEMBERS = "(&(objectClass=*)(memberOf={0}))";

        /// <summary>
        /// Results handed to the delegate per call; with 250 hits the delegate gets 100, then 100,
        /// then the remaining 50 after the loop.
        /// </summary>
        private const int DEFAULT_BATCH_SIZE = 100;

        /// <summary>
        /// StopSearch sets this flag and StartSearch clears it on entry and in its finally block,
        /// so a stop request only affects a search that is already running.
        /// </summary>
        private bool _abortSearch;
        /// <summary>
        /// A composite format pattern whose {0} receives the escaped Filter text; it is used when
        /// Filter is blank or not wrapped in parentheses.
        /// </summary>
        private readonly string _defaultFilter;
        private readonly UniqueIdFormat _idFormat;
        /// <summary>
        /// The caller's search text both selects the query pattern and is the value substituted
        /// into {0}.
        /// </summary>
        private string _filter;
        private ICollection<string> _filterExclusions;
        private int _maxResults;
        private string _scope;
        /// <summary>
        /// Search returns this list itself, so the next Search call clears the same list a caller
        /// may still hold.
        /// </summary>
        private readonly List<IObjectSearchResult> _searchResults = new List<IObjectSearchResult>();
        /// <summary>
        /// Reused buffer for the batch being built; it is cleared right after each delegate call,
        /// so a delegate must copy its contents rather than keep the reference.
        /// </summary>
        private readonly List<IObjectSearchResult> _searchResultsAsync = new List<IObjectSearchResult>();

        /// <summary>
        /// Creates a new instance of the searcher.
        /// </summary>
        public ActiveDirectorySearcher(UniqueIdFormat uniqueIdFormat = UniqueIdFormat.DistinguishedName,
                                       string ldapFilter = LDAP_FILTER_USERS_GROUPS,
                                       string initialFilter = "",
                                       int maxResults = 1000,
                                       string scope = "")
        {
            _idFormat = uniqueIdFormat;
            _defaultFilter = ldapFilter;
            MaxResults = maxResults;
            // A null initialFilter becomes an empty string, which later selects _defaultFilter
            // with an empty {0} value.
            Filter = null != initialFilter ? initialFilter : "";
            Exclude = new Collection<string>();
            Scope = scope;
        }

        /// <summary>
        /// Starts a search using provided settings.
        /// </summary>
        /// <returns>Collection of objects</returns>
        public IEnumerable<IObjectSearchResult> Search()
        {
            // Drops results from an earlier call before the synchronous search refills the list
            // through AddSearchResults.
            _searchResults.Clear();
            StartSearch(AddSearchResults);

            // StartSearch returns only after the last batch is flushed; after a failure the list
            // holds only the batches delivered before the error.
            return _searchResults;
        }

        /// <summary>
        /// Starts a search using provided settings.
        /// </summary>
        public void StartSearch(AddSearchResultsDelegate addSearchResultsDelegate)
        {
            // Clears any stop request made before this search began.
            _abortSearch = false;

            try
            {
                var resultCount = 0;
                _searchResultsAsync.Clear();

                // if no filter specified, apply a default
                string filter;
                // This local filter is only used when Filter has non-blank text; a blank Filter
                // always queries with _defaultFilter (see searcher.Filter below).
                if (String.IsNullOrEmpty(Filter))
                {
                    filter = Filter;
                }
                else if (Filter[0] != '(' || Filter[Filter.Length - 1] != ')')
                {
                    // Plain text such as "smi*th" goes into the default pattern's {0}; with
                    // LDAP_FILTER_USERS_GROUPS that yields (name=smi*th) inside the object-class
                    // clause.
                    filter = _defaultFilter;
                }
                else if (String.IsNullOrEmpty(_defaultFilter))
                {
                    // With no default pattern, a parenthesized Filter is the whole query; it still
                    // passes through String.Format, so braces in it are read as format items.
                    filter = Filter;
                }
                else
                {
                    filter = _defaultFilter;
                    // combine filters
                    string[] filterParts = Filter.Split(new[] { ')', '(' });
                    // For a flat filter such as (a)(b) the split gives "", a, "", b, ""; only the
                    // even-indexed pieces, the text outside parentheses, are appended.
                    for (var i = 0; i < filterParts.Length; i += 2)
                    {
                        // Each step wraps the running filter in a new parenthesized level and
                        // appends the piece plus Filter's last character, which the earlier check
                        // guarantees is ')'.
                        filter = string.Format("({0}{1}{2})", filter, filterParts[i], Filter[Filter.Length - 1]);
                    }
                    // pull off extraneous parens
                    filter = filter.TrimStart('(');
                    // TrimStart and TrimEnd remove every leading '(' and trailing ')', not only
                    // those added by the loop.
                    filter = filter.TrimEnd(')');
                }

                // Bind to the root Directory Service
                DirectoryEntry entry = Scope.Trim().Length > 0 ? new DirectoryEntry(Scope) : new DirectoryEntry();
                // Reading NativeObject forces the bind, so an unreachable server or bad Scope path
                // fails here rather than inside FindAll.
                try
                {
                    // ReSharper disable UnusedVariable
                    var entryNativeObject = entry.NativeObject;
                    // ReSharper restore UnusedVariable
                }
                catch (Exception e)
                {
                    EventManager.WriteEvent("Unable to connect ActiveDirectory to search for:"
                                                + " [Scope: " + Scope 
                                                + " [Filter: " + Filter 
                                                + " [Error: " + e.Message + "]", EventSeverity.High);
                    // The method returns before searching; the outer finally still resets
                    // _abortSearch, and no results reach the delegate.
                    _abortSearch = true;
                    entry.Dispose();
                    return;
                }
                if (Scope.Trim().Length == 0)
                    Scope = "";

                DirectorySearcher searcher = new DirectorySearcher(entry);
                try
                {
                    searcher.SearchScope = SearchScope.Subtree;
                    // A blank Filter selects _defaultFilter outright; either pattern then receives
                    // the escaped Filter text as {0}.
                    searcher.Filter = String.Format((_filter.Trim().Length == 0
                                        ? _defaultFilter
                                        : filter), EscapeFilterValue(_filter));
                    // SizeLimit caps results on the server side; DirectorySearcher rejects
                    // negative values with ArgumentException, which the outer catch logs.
                    searcher.SizeLimit = MaxResults;
                    searcher.CacheResults = true;
                    // Only these attributes come back; any attribute read below must be listed
                    // here, or its Properties entry is empty.
                    searcher.PropertiesToLoad.Add("cn");
                    searcher.PropertiesToLoad.Add("distinguishedName");
                    searcher.PropertiesToLoad.Add("objectGUID");
                    searcher.PropertiesToLoad.Add("mail");
                    searcher.PropertiesToLoad.Add("proxyAddresses");
                    searcher.PropertiesToLoad.Add("userPrincipalName");
                    searcher.PropertiesToLoad.Add("objectClass");
                    searcher.PropertiesToLoad.Add("name");
                    searcher.PropertiesToLoad.Add("msExchMailboxGuid");

                    using (SearchResultCollection results = searcher.FindAll())
                    foreach (SearchResult result in results)
                    {
                        // A StopSearch call takes effect at the next result; the partial batch is
                        // still flushed after the loop.
                        if (!_abortSearch)
                        {
                            resultCount++;
                            // A client-side cap besides SizeLimit; with MaxResults 0 the first
                            // result makes the count 1, which exceeds 0, so nothing is returned.
                            if (resultCount > MaxResults)
                                break;
                            var searchResult = new ObjectSearchResult();
                            // ReSharper disable PossibleNullReferenceException
                            // ReSharper disable AssignNullToNotNullAttribute
                            searchResult.DisplayName = result.Properties["cn"][0].ToString();
                            // ReSharper restore AssignNullToNotNullAttribute
                            switch (_idFormat)
                            {
                                // Each format reads element [0] of one attribute; an object
                                // lacking that attribute throws, which ends the whole search in
                                // the outer catch.
                                case UniqueIdFormat.DistinguishedName:
                                    searchResult.Id = result.Properties["distinguishedName"][0].ToString();
                                    break;
                                case UniqueIdFormat.ObjectGuid:
                                    searchResult.Id = result.Properties["objectGUID"][0].ToString();
                                    break;
                                case UniqueIdFormat.SmtpAddress:
                                    searchResult.Id = result.Properties["mail"][0].ToString();
                                    break;
                                case UniqueIdFormat.UserPrincipalName:
                                    searchResult.Id = result.Properties["userPrincipalName"][0].ToString();
                                    break;
                                // Any other format uses the Exchange mailbox GUID when one is
                                // present, otherwise the distinguished name.
                                default:
                                    var distinguishedName = result.Properties["distinguishedName"][0].ToString();
                                    var mailboxGuid = Guid.Empty.ToString();
                                    if (result.Properties.Contains("msExchMailboxGuid"))
                                    {
                                        // The value is converted only when it arrives as a byte
                                        // array; new Guid(byte[]) requires exactly 16 bytes.
                                        var mailboxGuidBytes = result.Properties["msExchMailboxGuid"][0] as byte[];
                                        if (mailboxGuidBytes != null)
                                            mailboxGuid = new Guid(mailboxGuidBytes).ToString();
                                    }
                                    // When the attribute is missing or not a byte array,
                                    // mailboxGuid keeps the Guid.Empty text and the distinguished
                                    // name is used.
                                    searchResult.Id = mailboxGuid.Equals(Guid.Empty.ToString())
                                                        ? distinguishedName
                                                        : mailboxGuid;
                                    break;
                            }
                            // Once Category is set, later iterations skip, so it takes the last
                            // objectClass value; values top, person, organizationalPerson, user
                            // give "user".
                            foreach (string prop in result.Properties["objectClass"].Cast<string>().Reverse())
                            {
                                if (!String.IsNullOrEmpty(searchResult.Category))
                                    continue;
                                searchResult.Category = prop.ToLower();
                            }
                            // Objects with proxyAddresses are only flagged; the mail attribute
                            // goes into Attributes only for objects without proxyAddresses.
                            if (result.Properties.Contains("proxyAddresses"))
                            {
                                searchResult.MailEnabled = true;
                            }
                            else if (result.Properties.Contains("mail"))
                            {
                                searchResult.Attributes.Add(result.Properties["mail"][0].ToString());
                            }
                            // ReSharper restore PossibleNullReferenceException
                            _searchResultsAsync.Add(searchResult);
                            // Without a delegate the loop still builds results but hands none out.
                            if (addSearchResultsDelegate == null) continue;
                            if (_searchResultsAsync.Count < DEFAULT_BATCH_SIZE) continue;
                            addSearchResultsDelegate(_searchResultsAsync);
                            // The same list is reused after clearing, which is why the delegate
                            // has to copy what it needs during the call.
                            _searchResultsAsync.Clear();
                        }
                        else
                            break;
                    }
                    // Flushes the final partial batch, including after a stop request or the
                    // MaxResults cap.
                    if (addSearchResultsDelegate != null && _searchResultsAsync.Any())
                    {
                        addSearchResultsDelegate(_searchResultsAsync);
                        _searchResultsAsync.Clear();
                    }
                }
                finally
                {
                    if (searcher != null) searcher.Dispose();
                    entry.Dispose();
                }
            }
            catch (Exception e)
            {
                // Exceptions from filter building, FindAll or reading an attribute are logged and
                // swallowed; batches already delivered stay with the caller, and the unflushed
                // batch is not delivered.
                EventManager.WriteEvent(e, "active directory search object protection failure");
            }
            finally
            {
                // Leaves the flag cleared whatever the outcome, so a stop request arriving as the
                // search ends does not linger.
                _abortSearch = false;
            }
        }

        /// <summary>
        /// Stops an in-progress search.
        /// </summary>
        public void StopSearch()
        {
            // Only sets the flag; the running loop notices it before its next result.
            _abortSearch = true;
        }

        /// <summary>
        /// Gets or sets the filter to be applied to the LDAP query.
        /// </summary>
        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// Gets or sets the filter to be used to exclude items by name from search.
        /// </summary>
        /// <remarks>The * wildcard is supported.</remarks>
        public ICollection<string> Exclude
        {
            get { return _filterExclusions; }
            set { _filterExclusions = value; }
        }

        /// <summary>
        /// Gets or sets the maximum number of items to include in the search results.
        /// </summary>
        public int MaxResults
        {
            get { return _maxResults; }
            set { _maxResults = value; }
        }

        /// <summary>
        /// Gets or sets the scope/path of the search.
        /// </summary>
        public string Scope
        {
            get { return _scope; }
            set { _scope = value; }
        }
        /// <summary>
        /// Escapes the characters of an LDAP filter value (RFC 4515), all but the * wildcard.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Backslash is escaped first so that the backslashes added for the other characters
            // are not escaped again; "a(b)" becomes "a\28b\29", and '*' passes through as a
            // wildcard.
            return value.Replace("\\", "\\5c").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// Search passes this to StartSearch; it copies each batch into _searchResults before
        /// StartSearch clears the shared buffer.
        /// </summary>
        private void AddSearchResults(IEnumerable<IObjectSearchResult> objectSearchResults)
        {
            _searchResults.AddRange(objectSearchResults);
        }
    }
}
