/*
 * Turns a transport rule into display text built from resource templates, and keeps a named
 * descriptor with an option list that can be copied. DescribeRule is static and needs no instance.
 * It returns null for a disabled rule, and also for a rule with a non-zero action type that has
 * any condition or exception. Otherwise it fills the templates with two line breaks and the shared
 * footer.
 */
using System;
using System.Linq;
using LordeTro.BannerTransportAgent.Common.Models.Rules;

namespace App.Licensing
{
    /// <summary>
    /// 中转规则描述
    /// </summary>
    internal sealed class RuleDescriptor
    {
        private string name;
        private CloneableItemList options;

        /// <summary>
        /// The parameterless constructor takes its name from the encoded string table and starts
        /// with an empty option list.
        /// </summary>
        internal RuleDescriptor() : this(EncodedStringTable.ReadString(1815))
        {
        }

        private RuleDescriptor(string name)
        {
            this.name = name;
            options = new CloneableItemList();
        }

        internal CloneableItemList Options
        {
            get { return options; }
            set { options = value; }
        }

        internal object Clone()
        {
            // The copy is built through the parameterless constructor, and then its empty list and
            // table name are replaced by the source's cloned list and name. This means options
            // must not be null here.
            RuleDescriptor copy = new RuleDescriptor();
            copy.options = (CloneableItemList)options.Clone();
            copy.name = name;
            return copy;
        }

        /// <summary>
        /// 获取中转规则描述
        /// </summary>
        /// <param name="rule">中转规则</param>
        /// <returns></returns>
        internal static string DescribeRule(TransportRule rule)
        {
            if (!rule.IsEnabled)
                return null;

            if (rule.ActionType == 0)
            {
                string s = string.Format(Resource.RuleDescriptionHead, Environment.NewLine, Environment.NewLine);

                if (rule.Conditions.Any() || rule.Exceptions.Any())
                {
                    s = string.Concat(s, Resource.RuleWithConditionsDescription);
                }
                else
                {
                    s = string.Concat(s, Resource.RuleWithoutConditionsDescription);
                }

                // The head was already filled at the first Format, so this second Format fills the
                // appended text with two line breaks and the footer. For example, a rule with no
                // conditions but one exception still takes the with-conditions text.
                s = string.Format(s, Environment.NewLine, Environment.NewLine, Resource.RuleDescriptionFooter);
                return s;
            }

            //默认
            if (!rule.Conditions.Any())
            {
                if (!rule.Exceptions.Any())
                {
                    string s = Resource.RuleDefaultDescription;
                    s = string.Format(s, Environment.NewLine, Environment.NewLine, Resource.RuleDescriptionFooter);
                    return s;
                }
            }

            return null;
        }
    }
}
