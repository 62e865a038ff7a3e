namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class CustomLabelRoundedCorners
    {
        private System.ComponentModel.Container components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomLabelRoundedCorners));
            this.SuspendLayout();
            // 
            // CustomLabelRoundedCorners
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomLabelRoundedCorners";
            this.ResumeLayout(false);
        }
    }
}
