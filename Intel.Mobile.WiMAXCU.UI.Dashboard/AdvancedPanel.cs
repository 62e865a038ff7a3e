/*
 * Hosts the Advanced dialog's four tab panels and its Close button. The constructor builds the
 * controls and then localizes their texts. It also wires Close to the owning dialog and gives each
 * tab panel this panel as its ParentPanel, which leaves Block, Unblock, Blocked and
 * PrerequisitesMet within their reach. InitPanel and CleanUp pass on to every tab panel, CleanUp
 * in reverse order. Block and Unblock flip the one shared flag that Blocked reports and lock or
 * free the Close button together with it.
 */
using System;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The panel of the Advanced dialog: the Network statistics, Troubleshooting, Device reset and
    /// Deactivate network tabs with a Close button. A tab that runs a long operation blocks the
    /// panel until the operation completes.
    /// </summary>
    public class AdvancedPanel : UserControl
    {
        #region Constructors
        public AdvancedPanel(AdvancedDialog parentDialog)
        {
            // Kept only so that the Close button can close the whole dialog, not just this panel.
            _parentDialog = parentDialog;

            // The designer code must run first, because CustomInitializeComponents sets texts and
            // handlers on the controls it creates; the other order would meet null fields.
            InitializeComponent();
            CustomInitializeComponents();
        }
        #endregion

        #region Expose
        /// <summary>
        /// True from Block until Unblock, while a tab's operation runs.
        /// </summary>
        public bool Blocked
        {
            get { return _blocked; }
        }
        #endregion

        #region Methods (public)
        public void InitPanel()
        {
            // Goes through the tab panels in the order of their tabs.
            AdvancedPanel_NetworkStatisticsTabPanel.InitPanel();
            AdvancedPanel_TroubleshootingTabPanel.InitPanel();
            AdvancedPanel_DeviceResetTabPanel.InitPanel();
            AdvancedPanel_DeactivateNetworkTabPanel.InitPanel();
        }

        public void CleanUp()
        {
            // Tears the tab panels down in the reverse of InitPanel's order.
            AdvancedPanel_DeactivateNetworkTabPanel.CleanUp();
            AdvancedPanel_DeviceResetTabPanel.CleanUp();
            AdvancedPanel_TroubleshootingTabPanel.CleanUp();
            AdvancedPanel_NetworkStatisticsTabPanel.CleanUp();
        }

        /// <summary>
        /// The device can only be acted on while it is ready and this program controls it;
        /// otherwise the user is told.
        /// </summary>
        public bool PrerequisitesMet()
        {
            // Either condition is enough to refuse: control held by another program or a device
            // that is not ready both show the same error and give false, so the caller must not go
            // on.
            if (!MediaHandler.IntelCUIsInControl || !MediaHandler.TheMedia.WiMAXIsReady)
            {
                ErrorHelper.ShowErrorDialog(this, ErrorStringsHelper.GetString("General_WiMAXNotReady"), null);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Locks the dialog while an operation runs: Close and the reset to factory defaults are
        /// off and the wait cursor shows.
        /// </summary>
        public void Block()
        {
            // The flag is set before the controls change, so Blocked already reads true while the
            // wait cursor comes up.
            _blocked = true;
            AdvancedPanel_ClosePushBtn.BtnEnabled = false;
            this.Cursor = Cursors.WaitCursor;
            // Turns off the troubleshooting tab's button for the time the operation runs.
            AdvancedPanel_TroubleshootingTabPanel.UpdateButtonState(false);
        }

        public void Unblock()
        {
            _blocked = false;
            AdvancedPanel_ClosePushBtn.BtnEnabled = true;
            this.Cursor = Cursors.Default;
            AdvancedPanel_TroubleshootingTabPanel.UpdateButtonState(false);
        }
        #endregion

        #region Event Handling
        private void OnClosePushBtnPressed(object sender, EventArgs e)
        {
            // Closes the owning dialog, which takes this panel down with it.
            _parentDialog.Close();
        }
        #endregion

        #region Methods (private)
        private void CustomInitializeComponents()
        {
            // Every visible text comes from the Advanced dialog's resource table, keyed by the
            // control's own name.
            AdvancedPanel_HeaderLbl.Text = AdvancedDlgStringHelper.GetString("AdvancedPanel_HeaderLbl");
            AdvancedPanel_NetworkStatisticsTabPage.Text = AdvancedDlgStringHelper.GetString("AdvancedPanel_NetworkStatisticsTabPage");
            AdvancedPanel_TroubleshootingTabPage.Text = AdvancedDlgStringHelper.GetString("AdvancedPanel_TroubleshootingTabPage");
            AdvancedPanel_DeviceResetTabPage.Text = AdvancedDlgStringHelper.GetString("AdvancedPanel_DeviceResetTabPage");
            AdvancedPanel_DeactivateNetworkTabPage.Text = AdvancedDlgStringHelper.GetString("AdvancedPanel_DeactivateNetworkTabPage");
            AdvancedPanel_ClosePushBtn.BtnText = AdvancedDlgStringHelper.GetString("AdvancedPanel_ClosePushBtn");

            AdvancedPanel_ClosePushBtn.Pressed += new CustomButtonPush.PressedDelegate(OnClosePushBtnPressed);

            // Runs after the localized texts are assigned, over all of this panel's direct child
            // controls.
            SizeHelper.ResizeCustomControls(Controls);

            // Each tab panel gets this panel as its parent, which gives it a way to reach Block,
            // Unblock and PrerequisitesMet.
            AdvancedPanel_NetworkStatisticsTabPanel.ParentPanel = this;
            AdvancedPanel_TroubleshootingTabPanel.ParentPanel = this;
            AdvancedPanel_DeviceResetTabPanel.ParentPanel = this;
            AdvancedPanel_DeactivateNetworkTabPanel.ParentPanel = this;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Lays out a 440 by 428 panel: the header at the top, the 420 by 345 tab control below it,
        /// and the Close box at the bottom right, which keeps its button right justified.
        /// </summary>
        private void InitializeComponent()
        {
            this.AdvancedPanel_HeaderLbl = new System.Windows.Forms.Label();
            this.AdvancedPanel_TabControl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomTabControl();
            this.AdvancedPanel_NetworkStatisticsTabPage = new System.Windows.Forms.TabPage();
            this.AdvancedPanel_NetworkStatisticsTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.NetworkStatisticsTabPanel();
            this.AdvancedPanel_TroubleshootingTabPage = new System.Windows.Forms.TabPage();
            this.AdvancedPanel_TroubleshootingTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.TroubleshootingTabPanel();
            this.AdvancedPanel_DeviceResetTabPage = new System.Windows.Forms.TabPage();
            this.AdvancedPanel_DeviceResetTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.DeviceResetPanel();
            this.AdvancedPanel_DeactivateNetworkTabPage = new System.Windows.Forms.TabPage();
            this.AdvancedPanel_DeactivateNetworkTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.DeactivateNetworkPanel();
            this.AdvancedPanel_CloseBtnBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPushHorizBox();
            this.AdvancedPanel_ClosePushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.AdvancedPanel_TabControl.SuspendLayout();
            this.AdvancedPanel_CloseBtnBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdvancedPanel_HeaderLbl
            // 
            this.AdvancedPanel_HeaderLbl.BackColor = System.Drawing.Color.Transparent;
            this.AdvancedPanel_HeaderLbl.Location = new System.Drawing.Point(10, 8);
            this.AdvancedPanel_HeaderLbl.Name = "AdvancedPanel_HeaderLbl";
            this.AdvancedPanel_HeaderLbl.Size = new System.Drawing.Size(420, 20);
            // 
            // AdvancedPanel_TabControl
            // 
            this.AdvancedPanel_TabControl.Controls.Add(this.AdvancedPanel_NetworkStatisticsTabPage);
            this.AdvancedPanel_TabControl.Controls.Add(this.AdvancedPanel_TroubleshootingTabPage);
            this.AdvancedPanel_TabControl.Controls.Add(this.AdvancedPanel_DeviceResetTabPage);
            this.AdvancedPanel_TabControl.Controls.Add(this.AdvancedPanel_DeactivateNetworkTabPage);
            this.AdvancedPanel_TabControl.Location = new System.Drawing.Point(10, 34);
            this.AdvancedPanel_TabControl.Name = "AdvancedPanel_TabControl";
            this.AdvancedPanel_TabControl.SelectedIndex = 0;
            this.AdvancedPanel_TabControl.Size = new System.Drawing.Size(420, 345);
            // 
            // AdvancedPanel_NetworkStatisticsTabPage
            // 
            this.AdvancedPanel_NetworkStatisticsTabPage.BackColor = System.Drawing.Color.White;
            this.AdvancedPanel_NetworkStatisticsTabPage.Controls.Add(this.AdvancedPanel_NetworkStatisticsTabPanel);
            this.AdvancedPanel_NetworkStatisticsTabPage.Name = "AdvancedPanel_NetworkStatisticsTabPage";
            // 
            // AdvancedPanel_NetworkStatisticsTabPanel
            // 
            this.AdvancedPanel_NetworkStatisticsTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedPanel_NetworkStatisticsTabPanel.Name = "AdvancedPanel_NetworkStatisticsTabPanel";
            // 
            // AdvancedPanel_TroubleshootingTabPage
            // 
            this.AdvancedPanel_TroubleshootingTabPage.BackColor = System.Drawing.Color.White;
            this.AdvancedPanel_TroubleshootingTabPage.Controls.Add(this.AdvancedPanel_TroubleshootingTabPanel);
            this.AdvancedPanel_TroubleshootingTabPage.Name = "AdvancedPanel_TroubleshootingTabPage";
            // 
            // AdvancedPanel_TroubleshootingTabPanel
            // 
            this.AdvancedPanel_TroubleshootingTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedPanel_TroubleshootingTabPanel.Name = "AdvancedPanel_TroubleshootingTabPanel";
            // 
            // AdvancedPanel_DeviceResetTabPage
            // 
            this.AdvancedPanel_DeviceResetTabPage.BackColor = System.Drawing.Color.White;
            this.AdvancedPanel_DeviceResetTabPage.Controls.Add(this.AdvancedPanel_DeviceResetTabPanel);
            this.AdvancedPanel_DeviceResetTabPage.Name = "AdvancedPanel_DeviceResetTabPage";
            // 
            // AdvancedPanel_DeviceResetTabPanel
            // 
            this.AdvancedPanel_DeviceResetTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedPanel_DeviceResetTabPanel.Name = "AdvancedPanel_DeviceResetTabPanel";
            // 
            // AdvancedPanel_DeactivateNetworkTabPage
            // 
            this.AdvancedPanel_DeactivateNetworkTabPage.BackColor = System.Drawing.Color.White;
            this.AdvancedPanel_DeactivateNetworkTabPage.Controls.Add(this.AdvancedPanel_DeactivateNetworkTabPanel);
            this.AdvancedPanel_DeactivateNetworkTabPage.Name = "AdvancedPanel_DeactivateNetworkTabPage";
            // 
            // AdvancedPanel_DeactivateNetworkTabPanel
            // 
            this.AdvancedPanel_DeactivateNetworkTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AdvancedPanel_DeactivateNetworkTabPanel.Name = "AdvancedPanel_DeactivateNetworkTabPanel";
            // 
            // AdvancedPanel_CloseBtnBox
            // 
            this.AdvancedPanel_CloseBtnBox.Controls.Add(this.AdvancedPanel_ClosePushBtn);
            this.AdvancedPanel_CloseBtnBox.HorizontalJustification = Intel.Mobile.WiMAXCU.UI.CustomControls.HorizontalJustificationEnum.Right;
            this.AdvancedPanel_CloseBtnBox.Location = new System.Drawing.Point(250, 388);
            this.AdvancedPanel_CloseBtnBox.Name = "AdvancedPanel_CloseBtnBox";
            this.AdvancedPanel_CloseBtnBox.Size = new System.Drawing.Size(180, 30);
            // 
            // AdvancedPanel_ClosePushBtn
            // 
            this.AdvancedPanel_ClosePushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.BlueGrey;
            this.AdvancedPanel_ClosePushBtn.Name = "AdvancedPanel_ClosePushBtn";
            // 
            // AdvancedPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.AdvancedPanel_HeaderLbl);
            this.Controls.Add(this.AdvancedPanel_TabControl);
            this.Controls.Add(this.AdvancedPanel_CloseBtnBox);
            this.Name = "AdvancedPanel";
            this.Size = new System.Drawing.Size(440, 428);
            this.AdvancedPanel_TabControl.ResumeLayout(false);
            this.AdvancedPanel_CloseBtnBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label AdvancedPanel_HeaderLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomTabControl AdvancedPanel_TabControl;
        private System.Windows.Forms.TabPage AdvancedPanel_NetworkStatisticsTabPage;
        private System.Windows.Forms.TabPage AdvancedPanel_TroubleshootingTabPage;
        private System.Windows.Forms.TabPage AdvancedPanel_DeviceResetTabPage;
        private System.Windows.Forms.TabPage AdvancedPanel_DeactivateNetworkTabPage;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.NetworkStatisticsTabPanel AdvancedPanel_NetworkStatisticsTabPanel;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.TroubleshootingTabPanel AdvancedPanel_TroubleshootingTabPanel;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.DeviceResetPanel AdvancedPanel_DeviceResetTabPanel;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.DeactivateNetworkPanel AdvancedPanel_DeactivateNetworkTabPanel;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPushHorizBox AdvancedPanel_CloseBtnBox;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush AdvancedPanel_ClosePushBtn;
        #endregion

        #region Members
        private AdvancedDialog _parentDialog;
        /// <summary>
        /// True only between Block and Unblock; false when the panel is built.
        /// </summary>
        private bool _blocked;
        #endregion
    }
}
