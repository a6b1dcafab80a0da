namespace LordeTro.BannerTransportAgentMMC.Forms
{
	partial class ConnectionsForm
	{
		private System.ComponentModel.IContainer components = null;

        void InitializeComponent()
        {
            this.lvInfo = new System.Windows.Forms.ListView();

            SuspendLayout();

            this.lvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvInfo.Location = new System.Drawing.Point(20, 20);
            this.lvInfo.Name = "lvInfo";
            this.lvInfo.Size = new System.Drawing.Size(800, 200);
            this.lvInfo.TabIndex = 0;
            this.lvInfo.UseCompatibleStateImageBehavior = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 240);
            this.Controls.Add(this.lvInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ConnectionsForm";

            this.ResumeLayout(false);
        }
        private System.Windows.Forms.ListView lvInfo;
    }
}
