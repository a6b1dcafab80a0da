// Does MMC's part for the snap-in, and no more: creates BannerTransportAgentMmc, initialises it, and shows its scope
// tree with the view of the selected node and the node's and the view's actions as menus.
using System;
using System.Windows.Forms;
using LordeTro.BannerTransportAgentMMC;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace SnapInExample
{
    public sealed class ConsoleWindow : Form
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 220 };
        private readonly Panel result = new Panel { Dock = DockStyle.Fill };
        private readonly MenuStrip menu = new MenuStrip();

        public ConsoleWindow(SnapIn snapIn)
        {
            Text = "Console";
            Width = 1000;
            Height = 700;
            snapIn.Console.Owner = this;
            Controls.Add(result);
            Controls.Add(tree);
            Controls.Add(menu);
            MainMenuStrip = menu;
            tree.AfterSelect += (s, e) => Open((ScopeNode)e.Node.Tag);
            tree.Nodes.Add(Add(snapIn.RootNode));
            tree.ExpandAll();
        }

        public FormView View { get; private set; }

        private static TreeNode Add(ScopeNode node)
        {
            var treeNode = new TreeNode(node.DisplayName) { Tag = node };
            foreach (ScopeNode child in node.Children)
            {
                treeNode.Nodes.Add(Add(child));
            }
            return treeNode;
        }

        /// <summary>Shows the node's view and its actions: the node's, the view's and the selection's.</summary>
        public void Open(ScopeNode node)
        {
            result.Controls.Clear();
            View = SnapInHost.CreateFormView(node);
            if (View != null)
            {
                View.Control.Dock = DockStyle.Fill;
                result.Controls.Add(View.Control);
            }
            menu.Items.Clear();
            menu.Items.Add(Menu("Action", node.ActionsPaneItems, a => SnapInHost.RunAction(node, a)));
            if (View != null)
            {
                menu.Items.Add(Menu("View", View.ActionsPaneItems, a => SnapInHost.RunAction(View, a, false)));
                var selection = new ToolStripMenuItem("Selection");
                selection.DropDownOpening += (s, e) =>
                {
                    selection.DropDownItems.Clear();
                    selection.DropDownItems.AddRange(Items(View.SelectionData.ActionsPaneItems, a => SnapInHost.RunAction(View, a, true)));
                };
                selection.DropDownItems.Add("-");
                menu.Items.Add(selection);
            }
        }

        private static ToolStripMenuItem Menu(string text, ActionsPaneItemCollection items, Action<SyncAction> run)
        {
            var menuItem = new ToolStripMenuItem(text);
            menuItem.DropDownItems.AddRange(Items(items, run));
            return menuItem;
        }

        private static ToolStripItem[] Items(ActionsPaneItemCollection items, Action<SyncAction> run)
        {
            var result = new ToolStripItem[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                var action = items[i] as SyncAction;
                result[i] = action == null ? (ToolStripItem)new ToolStripSeparator() : new ToolStripMenuItem(action.DisplayName, null, (s, e) => run(action));
            }
            return result;
        }

        [STAThread]
        public static void Main()
        {
            var snapIn = new BannerTransportAgentMmc();
            SnapInHost.Initialize(snapIn);
            Application.Run(new ConsoleWindow(snapIn));
        }
    }
}
