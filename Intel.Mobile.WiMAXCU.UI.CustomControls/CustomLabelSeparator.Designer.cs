namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class CustomLabelSeparator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomLabelSeparator));
            this.TheLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TheLabel
            // 
            resources.ApplyResources(this.TheLabel, "TheLabel");
            this.TheLabel.Name = "TheLabel";
            // 
            // CustomLabelSeparator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.TheLabel);
            this.Name = "CustomLabelSeparator";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label TheLabel;
    }
}
