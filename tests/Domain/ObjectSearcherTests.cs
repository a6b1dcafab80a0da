using System.Collections.Generic;
using System.Linq;
using System.Management.Automation.Runspaces;
using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Domain.Models.ObjectSearchers;
using LordeTro.Shared.Domain.PowerShell;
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

        [Fact]
        public void ActiveDirectorySearcherKeepsItsScopeWhenSearchingForAName()
        {
            var searcher = new ActiveDirectorySearcher(initialFilter: "Anna", scope: "LDAP://OU=Staff,DC=example,DC=test");

            searcher.Search();

            Assert.Equal("LDAP://OU=Staff,DC=example,DC=test", searcher.Scope);
        }

        [Fact]
        public void PowerShellSearcherMatchesWholeAliasesWithWildcards()
        {
            RunspaceFactory.RegisterCommand("New-PSSession", (command, host) => new object[0]);
            RunspaceFactory.RegisterCommand("Get-Recipient", (command, host) =>
                new[] { "john", "ajo", "jo(e" }.Select(alias => (object)new { Alias = alias }));
            ScriptEngine.PowerShell("searcher").ConnectExchangeOnPremise();
            var searcher = new PowerShellSearcher("Get-Recipient", "searcher", "jo*");

            Assert.Equal(new[] { "john", "jo(e" }, searcher.Search().Select(r => r.Id));
            searcher.Filter = "jo(e";
            Assert.Equal(new[] { "jo(e" }, searcher.Search().Select(r => r.Id));
        }
    }
}
