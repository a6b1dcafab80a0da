/*
 * Search returns results as one enumerable, while StartSearch hands each collection of results to
 * the supplied AddSearchResultsDelegate instead; Filter, Exclude, MaxResults and Scope set up the
 * query.
 */
namespace LordeTro.Shared.Domain.Interfaces
{
    using System.Collections.Generic;
    public interface IObjectSearcher
    {
        IEnumerable<IObjectSearchResult> Search();
        void StartSearch(AddSearchResultsDelegate addSearchResultsDelegate);
        void StopSearch();
        
        string Filter { get; set; }
        ICollection<string> Exclude { get; set; }
        int MaxResults { get; set; }
        string Scope { get; set; }
    }

    public delegate void AddSearchResultsDelegate(IEnumerable<IObjectSearchResult> searchResults);
}
