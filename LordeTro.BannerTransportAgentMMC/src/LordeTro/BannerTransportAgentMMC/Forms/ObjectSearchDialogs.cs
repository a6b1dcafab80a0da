using System.Collections.Generic;
using System.Windows.Forms;
using App.Licensing;
using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Domain.Models.ObjectSearchers;

namespace LordeTro.BannerTransportAgentMMC.Forms
{
    /// <summary>
    /// Creates the directory searcher that the permissions form's picker uses.
    /// </summary>
    internal static class LordeTroSharedObjectSearcherFactory
    {
        internal static ActiveDirectorySearcher GetActiveDirectorySearcher(UniqueIdFormat idFormat, string scope, string initialFilter, int searchScope, string ldapFilter)
        {
            return new ActiveDirectorySearcher(idFormat,
                string.IsNullOrEmpty(ldapFilter) ? ActiveDirectorySearcher.LDAP_FILTER_PERMISSIONS : ldapFilter,
                initialFilter, 1000, scope);
        }
    }

    /// <summary>
    /// The directory picker: the user enters names in the entry picker, and each name is looked up with the searcher.
    /// </summary>
    internal static class LordeTroSharedObjectSearchDlg
    {
        internal static IEnumerable<IObjectSearchResult> ReturnDialogResults(IWin32Window owner, IObjectSearcher searcher, bool multiSelect, ICollection<string> exclude)
        {
            var results = new List<IObjectSearchResult>();
            using (var picker = new EntryPickerForm())
            {
                if (picker.ShowDialog(owner) != DialogResult.OK)
                {
                    return results;
                }

                if (exclude != null)
                {
                    searcher.Exclude = exclude;
                }

                foreach (string name in picker.selectedNames)
                {
                    searcher.Filter = name;
                    results.AddRange(searcher.Search());
                    if (!multiSelect && results.Count > 0)
                    {
                        return results.GetRange(0, 1);
                    }
                }
            }
            return results;
        }
    }
}
