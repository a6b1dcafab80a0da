/*
 * A user control that shows a message label above a progress bar. The internal constructor limits
 * the given value before it sets Minimum, Maximum and Value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.Licensing {
    internal sealed class ProgressPanel : UserControl {
        private readonly IContainer components;
        private Label messageLabel;
        private ProgressBar progressBar;

        private ProgressPanel() {
            InitializeComponent();
        }

        internal ProgressPanel(string message, int value, int maximum)
            : this() {
            // A value above maximum is cut to it, so value 120 with maximum 100 gives 100. A value
            // below the table's lower bound is replaced by another table value.
            if (value > maximum) {
                value = maximum;
            }
            if (value < ValueTable.ReadInt32(8944)) {
                value = ValueTable.ReadInt32(8948);
            }
            messageLabel.Text = message;
            progressBar.Minimum = ValueTable.ReadInt32(8952);
            progressBar.Maximum = maximum;
            progressBar.Value = value;
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only when disposing is true and the field is not null.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            messageLabel = new Label();
            progressBar = new ProgressBar();
            SuspendLayout();
            messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            messageLabel.Location = new Point(ValueTable.ReadInt32(8884), ValueTable.ReadInt32(8888));
            messageLabel.Name = EncodedStringTable.ReadString(16572);
            messageLabel.Size = new Size(ValueTable.ReadInt32(8892), ValueTable.ReadInt32(8896));
            messageLabel.TabIndex = ValueTable.ReadInt32(8900);
            messageLabel.Text = EncodedStringTable.ReadString(16597);
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;
            progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new Point(ValueTable.ReadInt32(8912), ValueTable.ReadInt32(8916));
            progressBar.Name = EncodedStringTable.ReadString(16608);
            progressBar.Size = new Size(ValueTable.ReadInt32(8920), ValueTable.ReadInt32(8924));
            progressBar.TabIndex = ValueTable.ReadInt32(8928);
            Controls.Add(progressBar);
            Controls.Add(messageLabel);
            Name = EncodedStringTable.ReadString(16625);
            Size = new Size(ValueTable.ReadInt32(8932), ValueTable.ReadInt32(8936));
            ResumeLayout(ValueTable.ReadInt32(8940) != 0);
        }
    }
}
