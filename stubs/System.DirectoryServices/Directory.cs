// Stand-in for the directory API (System.DirectoryServices) and the Active Directory domain it talks to, which
// can't be had here: this machine is in no domain. Entries bind to nothing, have no properties, and searches find
// nothing. Only the members that the program calls are here.
using System;
using System.Collections;
using System.Collections.Specialized;

namespace System.DirectoryServices
{
    public enum SearchScope
    {
        Base,
        OneLevel,
        Subtree
    }

    public class DirectoryEntry : IDisposable
    {
        public DirectoryEntry()
            : this("")
        {
        }

        public DirectoryEntry(string path)
        {
            Path = path ?? "";
            Properties = new PropertyCollection();
        }

        public string Path { get; }

        public string Name
        {
            get { return Path.Substring(Path.LastIndexOf('/') + 1); }
        }

        public PropertyCollection Properties { get; }

        /// <summary>
        /// Binding needs a domain; this machine has none.
        /// </summary>
        public object NativeObject
        {
            get { throw new InvalidOperationException("The directory '" + Path + "' cannot be reached: this machine is in no domain."); }
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class PropertyCollection
    {
        public PropertyValueCollection this[string propertyName]
        {
            get { return new PropertyValueCollection(); }
        }
    }

    public class PropertyValueCollection : CollectionBase
    {
        public object this[int index]
        {
            get { return List[index]; }
        }

        public object Value
        {
            get { return Count == 0 ? null : Count == 1 ? List[0] : InnerList.ToArray(); }
        }
    }

    public class DirectorySearcher : IDisposable
    {
        public DirectorySearcher()
            : this(new DirectoryEntry())
        {
        }

        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            SearchRoot = searchRoot;
        }

        public DirectoryEntry SearchRoot { get; set; }

        public string Filter { get; set; }

        public SearchScope SearchScope { get; set; }

        public int SizeLimit { get; set; }

        public bool CacheResults { get; set; }

        public StringCollection PropertiesToLoad { get; } = new StringCollection();

        public SearchResultCollection FindAll()
        {
            return new SearchResultCollection();
        }

        public SearchResult FindOne()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }

    public class SearchResultCollection : ReadOnlyCollectionBase, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class SearchResult
    {
        public ResultPropertyCollection Properties { get; } = new ResultPropertyCollection();
    }

    public class ResultPropertyCollection
    {
        public ResultPropertyValueCollection this[string name]
        {
            get { return new ResultPropertyValueCollection(); }
        }

        public bool Contains(string propertyName)
        {
            return false;
        }
    }

    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        public object this[int index]
        {
            get { return InnerList[index]; }
        }
    }
}
