// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole): a node of the console's scope tree.
using System.Collections.ObjectModel;

namespace Microsoft.ManagementConsole
{
    public class ScopeNode
    {
        private readonly ScopeNodeCollection _children;
        private readonly ViewDescriptionCollection _viewDescriptions = new ViewDescriptionCollection();
        private readonly ActionsPaneItemCollection _actionsPaneItems = new ActionsPaneItemCollection();

        public ScopeNode()
        {
            _children = new ScopeNodeCollection(this);
        }

        public string DisplayName { get; set; }

        public string HelpTopic { get; set; }

        public ScopeNode Parent { get; internal set; }

        internal SnapIn OwnerSnapIn { get; set; }

        /// <summary>The snap-in whose tree holds this node.</summary>
        public SnapIn SnapIn { get { return OwnerSnapIn ?? (Parent == null ? null : Parent.SnapIn); } }

        public ScopeNodeCollection Children { get { return _children; } }

        public ViewDescriptionCollection ViewDescriptions { get { return _viewDescriptions; } }

        public ActionsPaneItemCollection ActionsPaneItems { get { return _actionsPaneItems; } }

        protected internal virtual void OnSyncAction(SyncAction action, SyncStatus status) { }
    }

    public sealed class ScopeNodeCollection : Collection<ScopeNode>
    {
        private readonly ScopeNode _owner;

        internal ScopeNodeCollection(ScopeNode owner) { _owner = owner; }

        protected override void InsertItem(int index, ScopeNode item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }

    public sealed class ViewDescriptionCollection : Collection<ViewDescription>
    {
        public int DefaultIndex { get; set; }
    }
}
