using System.Text;
using System.Windows.Forms;

namespace App.Licensing
{
    /// <summary>
    /// Shows the lines that a rule descriptor holds, with their values, in the rule editor's details panel.
    /// </summary>
    internal sealed class LinkPanelBuilder
    {
        private readonly Form owner;
        private readonly Label summary = new Label();

        internal LinkPanelBuilder(Form owner, Panel panel)
        {
            this.owner = owner;
            summary.Dock = DockStyle.Fill;
            panel.Controls.Add(summary);
        }

        internal void BuildLinks(RuleDescriptor descriptor)
        {
            var text = new StringBuilder();
            foreach (CampaignGridRow row in descriptor.Options)
            {
                text.AppendLine(row.Text + row.Value);
            }
            summary.Text = text.ToString();
        }
    }
}
