using System;
using System.Collections.Generic;

namespace App.Licensing
{
    /// <summary>
    /// A line of the rule editor's condition or exception list: a text whose link part (LinkStart, LinkText) opens the
    /// value's editor.
    /// </summary>
    internal class CampaignGridRow
    {
        internal Guid Id = Guid.NewGuid();
        internal string Kind;
        internal string Text;
        internal int LinkStart;
        internal string LinkText;
        internal string Value;
        internal string ParameterName;
        internal string ParameterValue;

        internal bool IsValid
        {
            get { return !string.IsNullOrEmpty(Value); }
        }
    }

    /// <summary>A condition or exception line bound to one predicate of the rule.</summary>
    internal sealed class RuleRowBinding : CampaignGridRow
    {
        internal RuleRowBinding(string text, string kind, string value)
        {
            Text = text;
            Kind = kind;
            Value = value;
            ParameterName = kind;
            ParameterValue = value;
            LinkStart = text.Length;
            LinkText = value;
        }
    }

    /// <summary>The rows of a rule descriptor; cloning copies the list, not the rows.</summary>
    internal sealed class CloneableItemList : List<CampaignGridRow>, ICloneable
    {
        public object Clone()
        {
            var copy = new CloneableItemList();
            copy.AddRange(this);
            return copy;
        }

        internal CampaignGridRow Find(Guid id)
        {
            return Find(row => row.Id == id);
        }
    }

    /// <summary>The link of a list line, naming its row.</summary>
    internal sealed class LinkRange
    {
        internal Guid Id;
        internal object Tag;
    }

    /// <summary>The predicates of the rule editor's lines: "3" marks conditions, "4" exceptions.</summary>
    internal static class StringConstants
    {
        internal const string OPTION_SUFFIX = " ";
        internal const string EMAIL_FROM_PREDICATE = "3:4:SenderEmail";
        internal const string SENDER_DOMAIN_PREDICATE = "3:4:SenderDomain";
        internal const string DOMAIN_PREDICATE = "3:4:RecipientDomain";
        internal const string RECIPIENT_PREDICATE = "4:Recipient";
        internal const string MODULE_ID = "LordeTro.BannerTransportAgentMMC";
    }

    internal enum ObjectoryClassTypeEnum
    {
        Root = 0,
        Campaign = 1
    }
}
