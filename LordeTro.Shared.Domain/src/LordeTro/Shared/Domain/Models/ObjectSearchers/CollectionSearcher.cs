/*
 * Filters a sequence of search results by matching each DisplayName against Filter as a
 * case-insensitive regular expression and skipping names listed in Exclude. Matches go to a
 * caller-supplied delegate in batches, and the number of matches is capped at MaxResults. Search
 * runs StartSearch synchronously and gathers every batch into one list. StopSearch clears the flag
 * that is checked before each item, so a running search ends early. Exceptions are written to
 * debug output and swallowed, so callers receive only the results delivered up to that point.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;
using LordeTro.Shared.Domain.Interfaces;

namespace LordeTro.Shared.Domain.Models.ObjectSearchers
{
    public sealed class CollectionSearcher : IObjectSearcher
    {
        private const int BatchSize = 10;
        private bool isSearching;
        private readonly IEnumerable<IObjectSearchResult> sourceCollection;
        private string filter;
        private ICollection<string> exclude;
        private readonly List<IObjectSearchResult> results = new List<IObjectSearchResult>();
        /// <summary>
        /// One list instance is reused for every batch and cleared right after the delegate
        /// returns, so a delegate must copy the items rather than keep the list.
        /// </summary>
        private readonly List<IObjectSearchResult> batch = new List<IObjectSearchResult>();
        private int maxResults;

        private string scope;

        public CollectionSearcher(IEnumerable<IObjectSearchResult> sourceCollection, string initialFilter = "", int maxResults = 1000)
        {
            this.sourceCollection = sourceCollection;
            MaxResults = maxResults;
            Filter = initialFilter ?? "";
            Exclude = new System.Collections.ObjectModel.Collection<string>();
        }

        public IEnumerable<IObjectSearchResult> Search()
        {
            // The same list instance is cleared and returned on every call, so a later Search call
            // also changes results returned earlier.
            results.Clear();
            StartSearch(AddResults);

            return results;
        }

        private void AddResults(IEnumerable<IObjectSearchResult> searchResults)
        {
            results.AddRange(searchResults);
        }

        public void StartSearch(AddSearchResultsDelegate addSearchResultsDelegate)
        {
            isSearching = true;
            try
            {
                int matchCount = 0;

                batch.Clear();
                foreach (var searchResult in sourceCollection)
                {
                    if (!isSearching)
                    {
                        break;
                    }


                    // An empty Filter matches every item. A pattern that is not a valid regex
                    // throws on the first item and ends the search in the catch block.
                    if (Filter == "" || Regex.IsMatch(searchResult.DisplayName, Filter, RegexOptions.IgnoreCase))
                    {
                        // A null or empty Exclude collection excludes nothing.
                        if (Exclude == null || !Exclude.Any() ||
                            !Exclude.Contains(searchResult.DisplayName))
                        {
                            matchCount++;

                            // With MaxResults 1000, the 1001st match stops the loop before it is
                            // added. With MaxResults 0, nothing is added.
                            if (matchCount > MaxResults)
                            {
                                break;
                            }


                            batch.Add(searchResult);
                            if (addSearchResultsDelegate != null && (batch.Count >= BatchSize))
                            {

                                addSearchResultsDelegate(batch);
                                batch.Clear();
                            }
                        }
                    }
                }
                // Sends the final partial batch, so 25 matches arrive as batches of 10, 10 and 5.
                if (addSearchResultsDelegate != null && batch.Any())
                {

                    addSearchResultsDelegate(batch);
                    batch.Clear();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex, System.Reflection.MethodBase.GetCurrentMethod().ToString());
            }
            finally
            {
                isSearching = false;
            }
        }

        public void StopSearch()
        {
            isSearching = false;
        }

        public string Filter
        {
            get { return filter; }
            set { filter = value; }
        }

        public ICollection<string> Exclude
        {
            get { return exclude; }
            set { exclude = value; }
        }

        public int MaxResults
        {
            get { return maxResults; }
            set { maxResults = value; }
        }

        public string Scope
        {
            get { return scope; }
            set { scope = value; }
        }
    }
}
