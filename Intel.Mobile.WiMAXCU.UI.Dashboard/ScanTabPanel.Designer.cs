namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    partial class ScanTabPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanTabPanel));
            this.ScanTabPanel_ScanOptionsLabelSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.ScanTabPanel_ScanModeRadioBtnGrp = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomRadioButtonGroup();
            this.ScanTabPanel_ScanInfoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // ScanTabPanel_ScanOptionsLabelSeparator
            // 
            this.ScanTabPanel_ScanOptionsLabelSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ScanTabPanel_ScanOptionsLabelSeparator, "ScanTabPanel_ScanOptionsLabelSeparator");
            this.ScanTabPanel_ScanOptionsLabelSeparator.Name = "ScanTabPanel_ScanOptionsLabelSeparator";
            this.ScanTabPanel_ScanOptionsLabelSeparator.TabStop = false;
            // 
            // ScanTabPanel_ScanModeRadioBtnGrp
            // 
            this.ScanTabPanel_ScanModeRadioBtnGrp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ScanTabPanel_ScanModeRadioBtnGrp, "ScanTabPanel_ScanModeRadioBtnGrp");
            this.ScanTabPanel_ScanModeRadioBtnGrp.Name = "ScanTabPanel_ScanModeRadioBtnGrp";
            this.ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex = 0;
            // 
            // ScanTabPanel_ScanInfoLinkLabel
            // 
            resources.ApplyResources(this.ScanTabPanel_ScanInfoLinkLabel, "ScanTabPanel_ScanInfoLinkLabel");
            this.ScanTabPanel_ScanInfoLinkLabel.Name = "ScanTabPanel_ScanInfoLinkLabel";
            this.ScanTabPanel_ScanInfoLinkLabel.TabStop = true;
            // 
            // ScanTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ScanTabPanel_ScanInfoLinkLabel);
            this.Controls.Add(this.ScanTabPanel_ScanModeRadioBtnGrp);
            this.Controls.Add(this.ScanTabPanel_ScanOptionsLabelSeparator);
            resources.ApplyResources(this, "$this");
            this.Name = "ScanTabPanel";
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.CustomLabelSeparator ScanTabPanel_ScanOptionsLabelSeparator;
        private CustomControls.CustomRadioButtonGroup ScanTabPanel_ScanModeRadioBtnGrp;
        private System.Windows.Forms.LinkLabel ScanTabPanel_ScanInfoLinkLabel;
    }
}
