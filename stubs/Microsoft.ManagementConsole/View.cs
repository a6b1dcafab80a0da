// Plain stand-in for the MMC 3.0 host (Microsoft.ManagementConsole): the result-pane views and their selection.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole
{
    public abstract class View
    {
        private readonly SelectionData _selectionData = new SelectionData();
        private readonly ActionsPaneItemCollection _actionsPaneItems = new ActionsPaneItemCollection();

        public ScopeNode ScopeNode { get; internal set; }

        public SnapIn SnapIn { get { return ScopeNode == null ? null : ScopeNode.SnapIn; } }

        public SelectionData SelectionData { get { return _selectionData; } }

        public ActionsPaneItemCollection ActionsPaneItems { get { return _actionsPaneItems; } }

        protected internal virtual void OnInitialize(AsyncStatus status) { }

        protected internal virtual void OnSyncAction(SyncAction action, SyncStatus status) { }

        protected internal virtual void OnSyncSelectionAction(SyncAction action, SyncStatus status) { }

        protected internal virtual void OnDelete(SyncStatus status) { }

        protected internal virtual void OnRefresh(AsyncStatus status) { }
    }

    /// <summary>A view whose result pane is a Windows Forms control.</summary>
    public class FormView : View
    {
        public Control Control { get; internal set; }

        /// <summary>Shows the view's actions, or the selection's when onResultItem is true, as a context menu at a screen point.</summary>
        public void ShowContextMenu(Point screenPoint, bool onResultItem)
        {
            var menu = new ContextMenuStrip();
            var items = onResultItem ? SelectionData.ActionsPaneItems : ActionsPaneItems;
            foreach (ActionsPaneItem item in items)
            {
                var action = item as SyncAction;
                if (action == null)
                {
                    menu.Items.Add(new ToolStripSeparator());
                    continue;
                }
                menu.Items.Add(action.DisplayName, null, (s, e) => Advanced.SnapInHost.RunAction(this, action, onResultItem));
            }
            menu.Show(screenPoint);
        }
    }

    /// <summary>Implemented by the control of a FormViewDescription; the console hands it its view.</summary>
    public interface IFormViewControl
    {
        void Initialize(FormView view);
    }

    /// <summary>What is selected in a view, with the actions offered for it.</summary>
    public sealed class SelectionData
    {
        private readonly ActionsPaneItemCollection _actionsPaneItems = new ActionsPaneItemCollection();

        public ActionsPaneItemCollection ActionsPaneItems { get { return _actionsPaneItems; } }

        public string DisplayName { get; set; }

        public StandardVerbs EnabledStandardVerbs { get; set; }

        public object SelectionObject { get; private set; }

        public bool MultiSelection { get; private set; }

        public void Update(object selectionObject, bool multiSelection, Guid[] uniqueNodeTypes, WritableSharedData sharedData)
        {
            SelectionObject = selectionObject;
            MultiSelection = multiSelection;
        }

        public void Clear()
        {
            SelectionObject = null;
            MultiSelection = false;
            DisplayName = null;
            EnabledStandardVerbs = StandardVerbs.None;
            _actionsPaneItems.Clear();
        }
    }
}
