/*
 * Coordinates the three tab panels of the Preferences dialog. The constructor builds the controls,
 * sets their display texts, hooks up the OK, Cancel and Apply buttons, and links each tab back to
 * this panel. InitPanel then loads the tabs. Each edit in a tab calls UserMadeChange, which
 * recomputes Apply's state from ChangesMade. OK and Apply both go through SaveChanges, and OK
 * closes the owning dialog only when that save succeeds. Cancel closes the dialog without saving,
 * and CleanUp calls each tab's CleanUp.
 */
using System;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The panel of the Preferences dialog: the General, Connection and Scan tabs with OK, Cancel
    /// and Apply. OK and Apply save every tab's changes; Cancel closes without saving.
    /// </summary>
    public class PreferencesPanel : UserControl
    {
        #region Constructors
        /// <summary>
        /// Stores the owning dialog before any controls are built; it is the dialog that the OK and
        /// Cancel handlers close.
        /// </summary>
        public PreferencesPanel(PreferencesDialog parentDialog)
        {
            _parentDialog = parentDialog;

            InitializeComponent();
            // Must follow InitializeComponent, because it sets texts and handlers on the controls
            // that InitializeComponent creates; if the order were swapped, those fields would
            // still be null.
            CustomInitializeComponents();
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// Loads every tab from the stored settings; nothing is changed yet, so Apply is off.
        /// </summary>
        public void InitPanel()
        {
            PreferencesPanel_GeneralTabPanel.InitPanel();
            PreferencesPanel_ConnectionTabPanel.InitPanel();
            PreferencesPanel_ScanTabPanel.InitPanel();
            PreferencesPanel_ApplyPushBtn.BtnEnabled = false;
        }

        /// <summary>
        /// Calls the tabs in the reverse of the order InitPanel loads them: Scan, then Connection,
        /// then General.
        /// </summary>
        public void CleanUp()
        {
            PreferencesPanel_ScanTabPanel.CleanUp();
            PreferencesPanel_ConnectionTabPanel.CleanUp();
            PreferencesPanel_GeneralTabPanel.CleanUp();
        }

        /// <summary>
        /// Called by the tabs on every edit: Apply is on while any tab differs from the stored
        /// settings.
        /// </summary>
        public void UserMadeChange()
        {
            PreferencesPanel_ApplyPushBtn.BtnEnabled = ChangesMade();
        }

        public bool ChangesMade()
        {
            // The || operators short-circuit, so if the General tab reports a change, the
            // Connection and Scan tabs are not asked.
            return PreferencesPanel_GeneralTabPanel.ChangesMade() ||
                PreferencesPanel_ConnectionTabPanel.ChangesMade() ||
                PreferencesPanel_ScanTabPanel.ChangesMade();
        }

        /// <summary>
        /// The device settings can only be changed while the WiMAX device is ready and this
        /// program controls it; otherwise the user is told.
        /// </summary>
        public bool PrerequisitesMet()
        {
            // Both conditions must hold. If either the control flag or the readiness flag is
            // false, the error dialog is shown over this panel and false is returned.
            if (!MediaHandler.IntelCUIsInControl || !MediaHandler.TheMedia.WiMAXIsReady)
            {
                ErrorHelper.ShowErrorDialog(this, ErrorStringsHelper.GetString("General_SaveChangesFailed"),
                    ErrorStringsHelper.GetString("General_WiMAXNotReady"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the tabs in order; the first that fails stops the save and keeps the dialog open.
        /// </summary>
        public bool SaveChanges()
        {
            // The saves short-circuit in tab order. If Connection fails, General has already been
            // saved and Scan is not attempted; if General fails, neither of the others is tried.
            if (!PreferencesPanel_GeneralTabPanel.SaveChanges() ||
                !PreferencesPanel_ConnectionTabPanel.SaveChanges() ||
                !PreferencesPanel_ScanTabPanel.SaveChanges())
            {
                // After a failed save, Apply is set from ChangesMade rather than simply switched
                // on, so it reflects whichever tabs still differ from the stored settings.
                UserMadeChange();
                return false;
            }
            // All three tabs saved, so Apply stays off until the next edit calls UserMadeChange.
            PreferencesPanel_ApplyPushBtn.BtnEnabled = false;
            return true;
        }

        /// <summary>
        /// Writes the current connect mode to the user's settings.
        /// </summary>
        public static void PersistScanAndConnectMode()
        {
            // The connect mode enum is stored as its int value.
            CurrentUserSettings.SetConnectMode((int)ConnectModeHandler.ConnectMode);
        }
        #endregion

        #region Event Handling
        private void OnOkPushBtnPressed(object sender, EventArgs e)
        {
            // If the save fails, the dialog stays open with the user's edits still in place.
            if (SaveChanges())
            {
                _parentDialog.Close();
            }
        }

        private void OnCancelPushBtnPressed(object sender, EventArgs e)
        {
            _parentDialog.Close();
        }

        private void OnApplyPushBtnPressed(object sender, EventArgs e)
        {
            // The result is not needed here, because SaveChanges itself sets Apply's enabled state
            // on both success and failure.
            SaveChanges();
        }
        #endregion

        #region Methods (private)
        private void CustomInitializeComponents()
        {
            PreferencesPanel_HeaderLbl.Text = PreferencesDlgStringHelper.GetString("PreferencesPanel_HeaderLbl");
            PreferencesPanel_GeneralTabPage.Text = PreferencesDlgStringHelper.GetString("PreferencesPanel_GeneralTabPage");
            PreferencesPanel_ConnectionTabPage.Text = PreferencesDlgStringHelper.GetString("PreferencesPanel_ConnectionTabPage");
            PreferencesPanel_ScanTabPage.Text = PreferencesDlgStringHelper.GetString("PreferencesPanel_ScanTabPage");
            PreferencesPanel_OkPushBtn.BtnText = PreferencesDlgStringHelper.GetString("PreferencesPanel_OkPushBtn");
            PreferencesPanel_CancelPushBtn.BtnText = PreferencesDlgStringHelper.GetString("PreferencesPanel_CancelPushBtn");
            PreferencesPanel_ApplyPushBtn.BtnText = PreferencesDlgStringHelper.GetString("PreferencesPanel_ApplyPushBtn");

            PreferencesPanel_OkPushBtn.Pressed += new CustomButtonPush.PressedDelegate(OnOkPushBtnPressed);
            PreferencesPanel_CancelPushBtn.Pressed += new CustomButtonPush.PressedDelegate(OnCancelPushBtnPressed);
            PreferencesPanel_ApplyPushBtn.Pressed += new CustomButtonPush.PressedDelegate(OnApplyPushBtnPressed);

            // Runs after all button and tab texts have been assigned, over every control on this
            // panel.
            SizeHelper.ResizeCustomControls(Controls);

            // The tabs report their edits here, so they are linked before InitPanel loads them.
            PreferencesPanel_GeneralTabPanel.ParentPanel = this;
            PreferencesPanel_ConnectionTabPanel.ParentPanel = this;
            PreferencesPanel_ScanTabPanel.ParentPanel = this;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Lays out the panel with the header at the top, the tab control below it, and the
        /// right-justified button box at the bottom. Layout is suspended while the controls are
        /// added and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.PreferencesPanel_HeaderLbl = new System.Windows.Forms.Label();
            this.PreferencesPanel_TabControl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomTabControl();
            this.PreferencesPanel_GeneralTabPage = new System.Windows.Forms.TabPage();
            this.PreferencesPanel_GeneralTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.GeneralTabPanel();
            this.PreferencesPanel_ConnectionTabPage = new System.Windows.Forms.TabPage();
            this.PreferencesPanel_ConnectionTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.ConnectionTabPanel();
            this.PreferencesPanel_ScanTabPage = new System.Windows.Forms.TabPage();
            this.PreferencesPanel_ScanTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.ScanTabPanel();
            this.PreferencesPanel_BtnBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPushHorizBox();
            this.PreferencesPanel_OkPushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.PreferencesPanel_CancelPushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.PreferencesPanel_ApplyPushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.PreferencesPanel_TabControl.SuspendLayout();
            this.PreferencesPanel_BtnBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PreferencesPanel_HeaderLbl
            // 
            this.PreferencesPanel_HeaderLbl.BackColor = System.Drawing.Color.Transparent;
            this.PreferencesPanel_HeaderLbl.Location = new System.Drawing.Point(10, 8);
            this.PreferencesPanel_HeaderLbl.Name = "PreferencesPanel_HeaderLbl";
            this.PreferencesPanel_HeaderLbl.Size = new System.Drawing.Size(440, 20);
            // 
            // PreferencesPanel_TabControl
            // 
            this.PreferencesPanel_TabControl.Controls.Add(this.PreferencesPanel_GeneralTabPage);
            this.PreferencesPanel_TabControl.Controls.Add(this.PreferencesPanel_ConnectionTabPage);
            this.PreferencesPanel_TabControl.Controls.Add(this.PreferencesPanel_ScanTabPage);
            this.PreferencesPanel_TabControl.Location = new System.Drawing.Point(10, 34);
            this.PreferencesPanel_TabControl.Name = "PreferencesPanel_TabControl";
            this.PreferencesPanel_TabControl.SelectedIndex = 0;
            this.PreferencesPanel_TabControl.Size = new System.Drawing.Size(440, 295);
            // 
            // PreferencesPanel_GeneralTabPage
            // 
            this.PreferencesPanel_GeneralTabPage.BackColor = System.Drawing.Color.White;
            this.PreferencesPanel_GeneralTabPage.Controls.Add(this.PreferencesPanel_GeneralTabPanel);
            this.PreferencesPanel_GeneralTabPage.Name = "PreferencesPanel_GeneralTabPage";
            // 
            // PreferencesPanel_GeneralTabPanel
            // 
            this.PreferencesPanel_GeneralTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreferencesPanel_GeneralTabPanel.Name = "PreferencesPanel_GeneralTabPanel";
            // 
            // PreferencesPanel_ConnectionTabPage
            // 
            this.PreferencesPanel_ConnectionTabPage.BackColor = System.Drawing.Color.White;
            this.PreferencesPanel_ConnectionTabPage.Controls.Add(this.PreferencesPanel_ConnectionTabPanel);
            this.PreferencesPanel_ConnectionTabPage.Name = "PreferencesPanel_ConnectionTabPage";
            // 
            // PreferencesPanel_ConnectionTabPanel
            // 
            this.PreferencesPanel_ConnectionTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreferencesPanel_ConnectionTabPanel.Name = "PreferencesPanel_ConnectionTabPanel";
            // 
            // PreferencesPanel_ScanTabPage
            // 
            this.PreferencesPanel_ScanTabPage.BackColor = System.Drawing.Color.White;
            this.PreferencesPanel_ScanTabPage.Controls.Add(this.PreferencesPanel_ScanTabPanel);
            this.PreferencesPanel_ScanTabPage.Name = "PreferencesPanel_ScanTabPage";
            // 
            // PreferencesPanel_ScanTabPanel
            // 
            this.PreferencesPanel_ScanTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreferencesPanel_ScanTabPanel.Name = "PreferencesPanel_ScanTabPanel";
            // 
            // PreferencesPanel_BtnBox
            // 
            this.PreferencesPanel_BtnBox.Controls.Add(this.PreferencesPanel_OkPushBtn);
            this.PreferencesPanel_BtnBox.Controls.Add(this.PreferencesPanel_CancelPushBtn);
            this.PreferencesPanel_BtnBox.Controls.Add(this.PreferencesPanel_ApplyPushBtn);
            this.PreferencesPanel_BtnBox.HorizontalJustification = Intel.Mobile.WiMAXCU.UI.CustomControls.HorizontalJustificationEnum.Right;
            this.PreferencesPanel_BtnBox.Location = new System.Drawing.Point(150, 338);
            this.PreferencesPanel_BtnBox.Name = "PreferencesPanel_BtnBox";
            this.PreferencesPanel_BtnBox.Size = new System.Drawing.Size(300, 30);
            // 
            // PreferencesPanel_OkPushBtn
            // 
            this.PreferencesPanel_OkPushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.BlueGrey;
            this.PreferencesPanel_OkPushBtn.Name = "PreferencesPanel_OkPushBtn";
            // 
            // PreferencesPanel_CancelPushBtn
            // 
            this.PreferencesPanel_CancelPushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.BlueGrey;
            this.PreferencesPanel_CancelPushBtn.Name = "PreferencesPanel_CancelPushBtn";
            // 
            // PreferencesPanel_ApplyPushBtn
            // 
            this.PreferencesPanel_ApplyPushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.BlueGrey;
            this.PreferencesPanel_ApplyPushBtn.Name = "PreferencesPanel_ApplyPushBtn";
            // 
            // PreferencesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.PreferencesPanel_HeaderLbl);
            this.Controls.Add(this.PreferencesPanel_TabControl);
            this.Controls.Add(this.PreferencesPanel_BtnBox);
            this.Name = "PreferencesPanel";
            this.Size = new System.Drawing.Size(460, 378);
            this.PreferencesPanel_TabControl.ResumeLayout(false);
            this.PreferencesPanel_BtnBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label PreferencesPanel_HeaderLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomTabControl PreferencesPanel_TabControl;
        private System.Windows.Forms.TabPage PreferencesPanel_GeneralTabPage;
        private System.Windows.Forms.TabPage PreferencesPanel_ConnectionTabPage;
        private System.Windows.Forms.TabPage PreferencesPanel_ScanTabPage;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.GeneralTabPanel PreferencesPanel_GeneralTabPanel;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.ConnectionTabPanel PreferencesPanel_ConnectionTabPanel;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.ScanTabPanel PreferencesPanel_ScanTabPanel;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPushHorizBox PreferencesPanel_BtnBox;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush PreferencesPanel_OkPushBtn;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush PreferencesPanel_CancelPushBtn;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush PreferencesPanel_ApplyPushBtn;
        #endregion

        #region Members
        /// <summary>
        /// Set once in the constructor; the OK and Cancel handlers close this dialog.
        /// </summary>
        private PreferencesDialog _parentDialog;
        #endregion
    }
}
