using System.Collections.Generic;
using System.Linq;
using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Domain.Models.ObjectSearchers;
using Xunit;

namespace Tests.Domain
{
    public class ObjectSearcherTests
    {
        [Fact]
        public void CollectionSearcherFindsMatchingObjectsLessExcludedUpToTheMaximum()
        {
            var source = new[] { "Anna", "Annie", "Bob", "Annette" }
                .Select(n => (IObjectSearchResult)new ObjectSearchResult(ObjectClasses.User, n.ToLower(), n)).ToList();
            var searcher = new CollectionSearcher(source, "^ann", 1);
            searcher.Exclude.Add("Anna");

            Assert.Equal(new[] { "annie" }, searcher.Search().Select(r => r.Id));

            var batches = new List<int>();
            new CollectionSearcher(Enumerable.Repeat(source[2], 25)).StartSearch(found => batches.Add(found.Count()));
            Assert.Equal(new[] { 10, 10, 5 }, batches);
        }
    }
}
