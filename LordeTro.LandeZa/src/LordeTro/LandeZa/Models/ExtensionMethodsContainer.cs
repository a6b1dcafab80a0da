/*
 * Extension methods on lists of TransportRule sort rules by Priority and move one rule, found by
 * RuleId, a single place earlier or later. Each move works on the list returned by Clone: the rule
 * is removed and reinserted one index away, then ReAssignPriorities renumbers the whole list in
 * its new order, so Priority follows list position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.LandeZa.Models.EntitiesContainer;

namespace LordeTro.LandeZa.Models
{
    public static class ExtensionMethodsContainer
    {
        #region TransportRule extension methods

        /// <summary>
        /// Order TransportRule collection based on the priority
        /// </summary>
        /// <returns>List of TransportRule</returns>
        public static List<TransportRule> OrderByPriority(this List<TransportRule> rules)
        {
            // OrderBy is a stable sort, so rules with equal Priority keep their relative order; a
            // new list is returned and the input list is not reordered.
            return rules.OrderBy(ubtRule => ubtRule.Priority)
                .ToList();
        }

        public static void ReAssignPriorities(this List<TransportRule> rules)
        {
            int priority = 1;
            foreach (var ubtRule in rules)
            {
                // The step of 4 is added before assigning, so priorities start at 5: three rules
                // get 5, 9 and 13.
                priority = priority + 4;
                ubtRule.Priority = priority;
            }
        }

        public static void DecreasePriorityValue(this List<TransportRule> rules, Guid ruleId)
        {
            // A null list or one with fewer than two rules has nothing to swap with, so nothing
            // changes.
            if (rules == null || rules.Count() < 2)
            {
                return;
            }
            
            var selectedRule = rules.FirstOrDefault(rule => rule.RuleId.Equals(ruleId));
            if (selectedRule == null)
            {
                return;
            }
            
            rules = rules.Clone();

            int selectedRuleIndex = rules.IndexOf(selectedRule);
            // Index 0 is already first; inserting at index minus one would be -1.
            if (selectedRuleIndex == 0)
            {
                return;
            }

            rules.Remove(selectedRule);
            // After the removal, inserting at index minus one puts the rule before its former
            // predecessor: C at index 2 in [A,B,C] gives [A,C,B].
            rules.Insert(selectedRuleIndex - 1, selectedRule);
            rules.ReAssignPriorities();
        }

        public static void IncreasePriorityValue(this List<TransportRule> rules, Guid ruleId)
        {
            if (rules == null || rules.Count() < 2)
            {
                return;
            }
            
            var selectedRule = rules.FirstOrDefault(rule => rule.RuleId.Equals(ruleId));
            if (selectedRule == null)
            {
                return;
            }
            
            rules = rules.Clone();

            int selectedRuleIndex = rules.IndexOf(selectedRule);
            // The last rule has no later position to move to.
            if (selectedRuleIndex == (rules.Count()-1))
            {
                return;
            }

            rules.Remove(selectedRule);
            // After the removal, index plus one lies past the former successor: B at index 1 in
            // [A,B,C] gives [A,C,B].
            rules.Insert(selectedRuleIndex+1, selectedRule);
            rules.ReAssignPriorities();
        }
        public static void UpdateUniqueIds(this List<TransportRule> rules)
        {
            if (rules != null)
            {
                int count = rules.Count();
                
            }
        }
        #endregion
    }
}
