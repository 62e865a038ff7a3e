/*
 * Shows and saves whether the connection mode is automatic or manual, on one tab of the
 * preferences panel. The constructor builds the controls and sets their localized text. InitPanel
 * then selects the radio button that matches the mode stored in BizTier.ConnectModeHandler. After
 * that, every selection change reports a user change to ParentPanel. SaveChanges uses ChangesMade
 * to compare the selection with the stored mode. It then checks the parent's and this tab's
 * prerequisites, writes the mode and refreshes the dashboard panels. ParentPanel must be set
 * before the selection changes or a save runs, because both use it without a null check.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using AppFramework;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// Connection tab of the preferences panel.
    /// </summary>
    public class ConnectionTabPanel : UserControl
    {
        /// <summary>
        /// ctor
        /// </summary>
        public ConnectionTabPanel()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it assigns text and handlers to the
            // controls that call creates.
            CustomInitializeComponents();
        }

        /// <summary>
        /// Unit panel resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionTabPanel));
            this.ConnectionTabPanel_ConnectionModeRadioBtnGrp = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomRadioButtonGroup();
            this.ConnectionTabPanel_ConnectionOptionsLabelSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.ConnectionTabPanel_ConnectInfoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // ConnectionTabPanel_ConnectionModeRadioBtnGrp
            // 
            this.ConnectionTabPanel_ConnectionModeRadioBtnGrp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ConnectionTabPanel_ConnectionModeRadioBtnGrp, "ConnectionTabPanel_ConnectionModeRadioBtnGrp");
            this.ConnectionTabPanel_ConnectionModeRadioBtnGrp.Name = "ConnectionTabPanel_ConnectionModeRadioBtnGrp";
            this.ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex = 0;
            // 
            // ConnectionTabPanel_ConnectionOptionsLabelSeparator
            // 
            this.ConnectionTabPanel_ConnectionOptionsLabelSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ConnectionTabPanel_ConnectionOptionsLabelSeparator, "ConnectionTabPanel_ConnectionOptionsLabelSeparator");
            this.ConnectionTabPanel_ConnectionOptionsLabelSeparator.Name = "ConnectionTabPanel_ConnectionOptionsLabelSeparator";
            this.ConnectionTabPanel_ConnectionOptionsLabelSeparator.TabStop = false;
            // 
            // ConnectionTabPanel_ConnectInfoLinkLabel
            // 
            resources.ApplyResources(this.ConnectionTabPanel_ConnectInfoLinkLabel, "ConnectionTabPanel_ConnectInfoLinkLabel");
            this.ConnectionTabPanel_ConnectInfoLinkLabel.Name = "ConnectionTabPanel_ConnectInfoLinkLabel";
            this.ConnectionTabPanel_ConnectInfoLinkLabel.TabStop = true;
            // 
            // ConnectionTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ConnectionTabPanel_ConnectInfoLinkLabel);
            this.Controls.Add(this.ConnectionTabPanel_ConnectionOptionsLabelSeparator);
            this.Controls.Add(this.ConnectionTabPanel_ConnectionModeRadioBtnGrp);
            resources.ApplyResources(this, "$this");
            this.Name = "ConnectionTabPanel";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The SelectedIndex of this group is read as a RadioBtnEnum value, and the label array in
        /// CustomInitializeComponents uses the same indexing.
        /// </summary>
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomRadioButtonGroup ConnectionTabPanel_ConnectionModeRadioBtnGrp;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator ConnectionTabPanel_ConnectionOptionsLabelSeparator;
        private System.Windows.Forms.LinkLabel ConnectionTabPanel_ConnectInfoLinkLabel;
        #endregion

        #region Expose
        /// <summary>
        /// A handle to the parant panel
        /// </summary>
        public PreferencesPanel ParentPanel
        {
            get
            {
                return _parentPanel;
            }
            set
            {
                // Nothing here checks for null, so assigning null leaves OnConnectionModeChanged
                // and SaveChanges unable to reach a parent.
                _parentPanel = value;
            }
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// Initialize the panel.
        /// </summary>
        public void InitPanel()
        {
            // Set the event handler.
            ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectionChanged -= 
                new CustomRadioButtonGroup.SelectionChangedDelegate(OnConnectionModeChanged);

            // Set the radio buttons.
            if (BizTier.ConnectModeHandler.ConnectMode == BizTier.ConnectModeEnum.Automatic)
            {
                // The handler was just detached, so this programmatic selection does not call
                // UserMadeChange on the parent. Removing a handler that is not attached does
                // nothing, so any number of InitPanel calls still ends with exactly one
                // subscription.
                ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex = (int)RadioBtnEnum.Automatic;
            }
            else
            {
                // Any stored mode other than Automatic shows as Manual.
                ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex = (int)RadioBtnEnum.Manual;
            }

            // Set the event handler.
            ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectionChanged +=
                new CustomRadioButtonGroup.SelectionChangedDelegate(OnConnectionModeChanged);
        }

        /// <summary>
        /// Clean up the panel.
        /// </summary>
        public void CleanUp()
        {
        }

        /// <summary>
        /// Save changes of this panel
        /// </summary>
        public bool SaveChanges()
        {            
            // With nothing to save, the method reports success without checking prerequisites or
            // showing any dialog.
            if (ChangesMade() == false)
            {
                return true;
            }

            // The || operator short-circuits, so this tab's own check, and the message box it may
            // show, runs only when the parent panel's prerequisites pass.
            if (!_parentPanel.PrerequisitesMet() || !PrerequisitesMet())
            {                
                return false;
            }

            int error = 0;
            // This notice is informational only. It offers just an Ok button, and the save
            // continues after it closes.
            if (BizTier.ScanModeHandler.ScanMode == BizTier.ScanModeEnum.BackgroundScanningEnabled 
                && ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex == (int)RadioBtnEnum.Manual)
            {
                CustomMessageBox box = new CustomMessageBox(PreferencesDlgStringHelper.GetString("Notification_ConnectModeSetWillBeSetToManual"),
                    CustomMessageBoxStyle.Ok);

                box.ShowDialog(this);
            }

            // Any index other than Automatic is saved as Manual.
            if (ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex == (int)RadioBtnEnum.Automatic)
            {
                error = BizTier.ConnectModeHandler.SetConnectMode(BizTier.ConnectModeEnum.Automatic);
            }
            else
            {
                error = BizTier.ConnectModeHandler.SetConnectMode(BizTier.ConnectModeEnum.Manual);
            }

            // A nonzero code is treated as failure. The translated error is shown, false is
            // returned, and the dashboard is not refreshed.
            if (error != 0)
            {
                ErrorHelper.ShowErrorDialog(this,
                    ErrorStringsHelper.GetString("General_SaveChangesFailed"),
                    ErrorHelper.TranslateErrorCodeToMessage(error));
                return false;
            }

            // The dashboard panels are refreshed only after a successful write, so they show the
            // new mode. The task tray may not exist, so it is checked for null first.
            AppFramework.Dashboard.TheConnectionPanel.UpdateUI();
            AppFramework.Dashboard.TheNetworkListPanel.UpdateUI(false);
            if (AppFramework.Dashboard.TheTaskTray != null)
            {
                AppFramework.Dashboard.TheTaskTray.UpdateUI();
            }
            return true;
        }

        /// <summary>
        /// Determine if there are any changes made in the panel
        /// </summary>
        public bool ChangesMade()
        {
            // Only the two mismatches count as a change. If ConnectMode is neither Manual nor
            // Automatic, the method returns false whatever is selected. For example, a stored
            // Manual mode with Automatic selected returns true.
            if (BizTier.ConnectModeHandler.ConnectMode == BizTier.ConnectModeEnum.Manual 
                && ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex == (int)RadioBtnEnum.Automatic)
            {
                return true;
            }
            else if (BizTier.ConnectModeHandler.ConnectMode == BizTier.ConnectModeEnum.Automatic 
                && ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex == (int)RadioBtnEnum.Manual)
            {                
                return true;
            }
            return false;
        }
        #endregion

        #region Methods (private)

        /// <summary>
        /// Event handler for when radio button selection changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnConnectionModeChanged( object sender, SelectionArgs e )
        {
            // This marks the preferences panel as changed. It runs for every selection change made
            // while the handler is attached.
            _parentPanel.UserMadeChange();
        }

        /// <summary>
        /// Event handler for when user changed a controls content.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInactiveConnectionsThresholdTextChanged(object sender, EventArgs e)
        {
            _parentPanel.UserMadeChange();
        }

        /// <summary>
        /// Set strings for panel.
        /// </summary>
        private void CustomInitializeComponents()
        {
            ConnectionTabPanel_ConnectionOptionsLabelSeparator.Text = PreferencesDlgStringHelper.GetString("ConnectionTabPanel_ConnectionOptionsLabelSeparator");

            ConnectionTabPanel_ConnectInfoLinkLabel.Links.Clear();
            ConnectionTabPanel_ConnectInfoLinkLabel.Text = PreferencesDlgStringHelper.GetString("ConnectionTabPanel_ConnectInfoLinkLabel");

            // The array is indexed by RadioBtnEnum values, so the enum values must be 0 and 1. The
            // on-screen label order follows those values, not the order of the two assignments
            // below.
            string[] modeLabels = new string[2];

            modeLabels[(int)RadioBtnEnum.Manual] = PreferencesDlgStringHelper.GetString("ConnectionTabPanel_ConnectionModeRadioBtnGrp_Manual");
            modeLabels[(int)RadioBtnEnum.Automatic] = PreferencesDlgStringHelper.GetString("ConnectionTabPanel_ConnectionModeRadioBtnGrp_Automatic");

            ConnectionTabPanel_ConnectionModeRadioBtnGrp.Labels = modeLabels;
            // This is the first subscription. InitPanel later removes and re-adds this same
            // delegate.
            ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectionChanged += 
                new CustomRadioButtonGroup.SelectionChangedDelegate(OnConnectionModeChanged);                        

            // This runs after all texts and labels are assigned.
            SizeHelper.ResizeCustomControls(Controls);
        }

        /// <summary>
        /// Determines if user can sucessessfully save changes
        /// </summary>
        private bool PrerequisitesMet()
        {
            // An empty message means no prerequisite failed. Any non-empty message blocks the save
            // below.
            string msg = string.Empty;
            List<WIMAX_API_PROFILE_INFO> profiles = new List<WIMAX_API_PROFILE_INFO>();
            // The profile list is fetched on every call, including when Manual is selected.
            BizTier.APDOHandler.Singleton.GetProfileList(ref profiles); // Get profile List
            // Only the Automatic selection needs a profile. For example, Automatic with 0 profiles
            // sets the message and returns false, while Manual with 0 profiles returns true.
            if (ConnectionTabPanel_ConnectionModeRadioBtnGrp.SelectedIndex != (int)RadioBtnEnum.Manual)
            {
                if (profiles.Count == 0)
                {
                    msg = PreferencesDlgStringHelper.GetString("Notification_NeedActivatedNetworkForAutoConnectMode");
                }
            }

            // The message is shown in a modal box before false is returned, so SaveChanges returns
            // false once the user has closed it.
            if (msg.Length > 0)
            {
                CustomMessageBox cmb = new CustomMessageBox(msg);
                cmb.ShowDialog(this);
                return false;
            }

            return true;
        }
        #endregion

        #region Members
        /// <summary>
        /// ConnectionTab parent panel
        /// </summary>
        private PreferencesPanel _parentPanel;
        #endregion
    }
}
