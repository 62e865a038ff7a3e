namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class CustomRadioButtonGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomRadioButtonGroup));
            this.SuspendLayout();
            // 
            // CustomRadioButtonGroup
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomRadioButtonGroup";
            this.ResumeLayout(false);
        }
    }
}
