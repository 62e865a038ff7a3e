namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    partial class DeviceResetPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceResetPanel));
            this.DeviceResetTabPanel_DeviceManagementSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.DeviceResetTabPanel_ResetLbl = new System.Windows.Forms.Label();
            this.DeviceResetTabPanel_ResetPushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.SuspendLayout();
            //
            // DeviceResetTabPanel_DeviceManagementSeparator
            //
            this.DeviceResetTabPanel_DeviceManagementSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.DeviceResetTabPanel_DeviceManagementSeparator, "DeviceResetTabPanel_DeviceManagementSeparator");
            this.DeviceResetTabPanel_DeviceManagementSeparator.Name = "DeviceResetTabPanel_DeviceManagementSeparator";
            this.DeviceResetTabPanel_DeviceManagementSeparator.TabStop = false;
            //
            // DeviceResetTabPanel_ResetLbl
            //
            resources.ApplyResources(this.DeviceResetTabPanel_ResetLbl, "DeviceResetTabPanel_ResetLbl");
            this.DeviceResetTabPanel_ResetLbl.Name = "DeviceResetTabPanel_ResetLbl";
            //
            // DeviceResetTabPanel_ResetPushBtn
            //
            this.DeviceResetTabPanel_ResetPushBtn.BackColor = System.Drawing.Color.White;
            this.DeviceResetTabPanel_ResetPushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.GreenGrey;
            this.DeviceResetTabPanel_ResetPushBtn.BtnDoubleEndCaps = false;
            this.DeviceResetTabPanel_ResetPushBtn.BtnEnabled = true;
            resources.ApplyResources(this.DeviceResetTabPanel_ResetPushBtn, "DeviceResetTabPanel_ResetPushBtn");
            this.DeviceResetTabPanel_ResetPushBtn.Name = "DeviceResetTabPanel_ResetPushBtn";
            //
            // DeviceResetPanel
            //
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DeviceResetTabPanel_DeviceManagementSeparator);
            this.Controls.Add(this.DeviceResetTabPanel_ResetLbl);
            this.Controls.Add(this.DeviceResetTabPanel_ResetPushBtn);
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceResetPanel";
            this.ResumeLayout(false);
        }

        #endregion

        private CustomControls.CustomLabelSeparator DeviceResetTabPanel_DeviceManagementSeparator;
        private System.Windows.Forms.Label DeviceResetTabPanel_ResetLbl;
        private CustomControls.CustomButtonPush DeviceResetTabPanel_ResetPushBtn;

    }
}
