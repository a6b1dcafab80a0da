using Microsoft.ManagementConsole;
using LordeTro.BannerTransportAgentMMC.ConfigurationPoint;
using LordeTro.BannerTransportAgentMMC.CustomControls;
using LordeTro.BannerTransportAgentMMC.Properties;

namespace App.Licensing
{
    /// <summary>
    /// The node of the transport rules: its view is the rules list (RulesSelectionFormView with RulesSelectionControl).
    /// </summary>
    internal sealed class RulesScopeNode : ScopeNode
    {
        internal RulesScopeNode()
        {
            DisplayName = Resources.RulesSelection_DisplayName;

            var viewDescription = new FormViewDescription();
            viewDescription.DisplayName = Resources.RulesSelection_DisplayName;
            viewDescription.ViewType = typeof(RulesSelectionFormView);
            viewDescription.ControlType = typeof(RulesSelectionControl);

            ViewDescriptions.Add(viewDescription);
            ViewDescriptions.DefaultIndex = 0;
        }

        /// <summary>
        /// Called by the view when the connection to the service is lost: the node is replaced by the
        /// not-connected message node.
        /// </summary>
        internal void ShowMessage(FormView view)
        {
            if (TransportWCFServiceMgr.IsConnOpen() || Parent == null)
            {
                return;
            }
            ScopeNode parent = Parent;
            parent.Children.Clear();
            parent.Children.Add(new MessageScopeNode());
        }
    }
}
