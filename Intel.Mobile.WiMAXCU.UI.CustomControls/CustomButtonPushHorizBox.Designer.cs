namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    partial class CustomButtonPushHorizBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtonPushHorizBox));
            this.SuspendLayout();
            // 
            // CustomButtonPushHorizBox
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomButtonPushHorizBox";
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
