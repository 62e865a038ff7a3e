namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    partial class DeactivateNetworkPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeactivateNetworkPanel));
            this.DeactivateNetworkPanel_InstructionsLbl = new System.Windows.Forms.Label();
            this.DeactivateNetworkPanel_ActivatedNetworksListBox = new System.Windows.Forms.ListBox();
            this.DeactivateNetworkPanel_ActivatedNetworksLbl = new System.Windows.Forms.Label();
            this.DeactivateNetworkPanel_DeactivateBtnBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPushHorizBox();
            this.DeactivateNetworkPanel_DeactivateBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.DeactivateNetworkPanel_ProfileManagementSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.DeactivateNetworkPanel_DeactivateBtnBox.SuspendLayout();
            this.SuspendLayout();
            //
            // DeactivateNetworkPanel_InstructionsLbl
            //
            resources.ApplyResources(this.DeactivateNetworkPanel_InstructionsLbl, "DeactivateNetworkPanel_InstructionsLbl");
            this.DeactivateNetworkPanel_InstructionsLbl.Name = "DeactivateNetworkPanel_InstructionsLbl";
            //
            // DeactivateNetworkPanel_ActivatedNetworksListBox
            //
            this.DeactivateNetworkPanel_ActivatedNetworksListBox.FormattingEnabled = true;
            resources.ApplyResources(this.DeactivateNetworkPanel_ActivatedNetworksListBox, "DeactivateNetworkPanel_ActivatedNetworksListBox");
            this.DeactivateNetworkPanel_ActivatedNetworksListBox.Name = "DeactivateNetworkPanel_ActivatedNetworksListBox";
            //
            // DeactivateNetworkPanel_ActivatedNetworksLbl
            //
            resources.ApplyResources(this.DeactivateNetworkPanel_ActivatedNetworksLbl, "DeactivateNetworkPanel_ActivatedNetworksLbl");
            this.DeactivateNetworkPanel_ActivatedNetworksLbl.Name = "DeactivateNetworkPanel_ActivatedNetworksLbl";
            //
            // DeactivateNetworkPanel_DeactivateBtnBox
            //
            this.DeactivateNetworkPanel_DeactivateBtnBox.Controls.Add(this.DeactivateNetworkPanel_DeactivateBtn);
            resources.ApplyResources(this.DeactivateNetworkPanel_DeactivateBtnBox, "DeactivateNetworkPanel_DeactivateBtnBox");
            this.DeactivateNetworkPanel_DeactivateBtnBox.HorizontalJustification = Intel.Mobile.WiMAXCU.UI.CustomControls.HorizontalJustificationEnum.Right;
            this.DeactivateNetworkPanel_DeactivateBtnBox.Name = "DeactivateNetworkPanel_DeactivateBtnBox";
            //
            // DeactivateNetworkPanel_DeactivateBtn
            //
            this.DeactivateNetworkPanel_DeactivateBtn.BackColor = System.Drawing.Color.White;
            this.DeactivateNetworkPanel_DeactivateBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.GreenGrey;
            this.DeactivateNetworkPanel_DeactivateBtn.BtnDoubleEndCaps = false;
            this.DeactivateNetworkPanel_DeactivateBtn.BtnEnabled = true;
            resources.ApplyResources(this.DeactivateNetworkPanel_DeactivateBtn, "DeactivateNetworkPanel_DeactivateBtn");
            this.DeactivateNetworkPanel_DeactivateBtn.Name = "DeactivateNetworkPanel_DeactivateBtn";
            //
            // DeactivateNetworkPanel_ProfileManagementSeparator
            //
            this.DeactivateNetworkPanel_ProfileManagementSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.DeactivateNetworkPanel_ProfileManagementSeparator, "DeactivateNetworkPanel_ProfileManagementSeparator");
            this.DeactivateNetworkPanel_ProfileManagementSeparator.Name = "DeactivateNetworkPanel_ProfileManagementSeparator";
            this.DeactivateNetworkPanel_ProfileManagementSeparator.TabStop = false;
            //
            // DeactivateNetworkPanel
            //
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DeactivateNetworkPanel_ProfileManagementSeparator);
            this.Controls.Add(this.DeactivateNetworkPanel_DeactivateBtnBox);
            this.Controls.Add(this.DeactivateNetworkPanel_InstructionsLbl);
            this.Controls.Add(this.DeactivateNetworkPanel_ActivatedNetworksListBox);
            this.Controls.Add(this.DeactivateNetworkPanel_ActivatedNetworksLbl);
            resources.ApplyResources(this, "$this");
            this.Name = "DeactivateNetworkPanel";
            this.DeactivateNetworkPanel_DeactivateBtnBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label DeactivateNetworkPanel_InstructionsLbl;
        private System.Windows.Forms.ListBox DeactivateNetworkPanel_ActivatedNetworksListBox;
        private System.Windows.Forms.Label DeactivateNetworkPanel_ActivatedNetworksLbl;
        private CustomControls.CustomButtonPushHorizBox DeactivateNetworkPanel_DeactivateBtnBox;
        private CustomControls.CustomButtonPush DeactivateNetworkPanel_DeactivateBtn;
        private CustomControls.CustomLabelSeparator DeactivateNetworkPanel_ProfileManagementSeparator;
    }
}
