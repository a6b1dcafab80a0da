/*
 * Builds an MMC scope node whose only view is a warning-style message view, with the node title,
 * headline and body text taken from resource strings. An exception while building it is logged,
 * not thrown, so the node may be left partly set up.
 */
using System;
using Microsoft.ManagementConsole;
using LordeTro.BannerTransportAgentMMC.Properties;
using LordeTro.Shared.Infrastructure;

namespace App.Licensing
{
    internal sealed class MessageScopeNode : ScopeNode
    {
        internal MessageScopeNode()
        {
            try
            {
                DisplayName = Resources.MessageTitle + Resources.MessageTitleSuffix;

                var viewDescription = new MessageViewDescription();
                viewDescription.DisplayName = Resources.MessageTitle;
                viewDescription.Headline = Resources.MessageHeadline;
                viewDescription.BodyText = Resources.MessageBody;
                viewDescription.IconId = MessageViewIcon.Warning;

                // Clearing first makes the message view the only view, so DefaultIndex 0 below
                // always points at it.
                ViewDescriptions.Clear();
                ViewDescriptions.Add(viewDescription);
                ViewDescriptions.DefaultIndex = 0;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(EncodedStringTable.ReadString(33842) + e.Message + EncodedStringTable.ReadString(1893) + e.StackTrace + EncodedStringTable.ReadString(1898) + e.Source);
            }
        }
    }
}
