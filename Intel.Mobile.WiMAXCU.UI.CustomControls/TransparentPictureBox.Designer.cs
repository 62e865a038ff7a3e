namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class TransparentPictureBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransparentPictureBox));
            this.SuspendLayout();
            // 
            // TransparentPictureBox
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TransparentPictureBox";
            this.ResumeLayout(false);
        }
    }
}
