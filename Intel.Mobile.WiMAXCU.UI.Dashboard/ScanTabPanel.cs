/*
 * Edits the device's background scan setting as one tab of a PreferencesPanel. Three radio choices
 * map onto two scan modes: Preferred and Wide enable background scanning, and Manual disables it.
 * InitPanel loads the current mode into the buttons without reporting a user change, and later
 * selections by the user notify the parent panel. SaveChanges writes the mode only when
 * ChangesMade finds a switch to or from Manual. If the write fails it shows an error dialog; if it
 * succeeds it refreshes the dashboard's connection panel, its network list and, when present, its
 * tray icon.
 */
namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public partial class ScanTabPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Must be set before the user changes the selection, because the change handler calls into
        /// it.
        /// </summary>
        private PreferencesPanel _parentPanel;

        #region Constructors
        public ScanTabPanel()
        {
            InitializeComponent();
            CustomInitializeComponents();
        }
        #endregion

        #region Properties
        public PreferencesPanel ParentPanel
        {
            get { return _parentPanel; }
            set { _parentPanel = value; }
        }
        #endregion

        #region Events
        #endregion

        #region Public Methods
        public void InitPanel()
        {
            // No callbacks via UI Selection
            ScanTabPanel_ScanModeRadioBtnGrp.SelectionChanged -= new CustomControls.CustomRadioButtonGroup.SelectionChangedDelegate(OnScanModeRadioBtnGrpChanged);
            // The device has one background search mode, which Preferred and Wide both stand
            // for; it shows as Preferred.
            if (BizTier.ScanModeHandler.ScanMode == BizTier.ScanModeEnum.BackgroundScanningEnabled)
            {
                ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex = 0;
            }
            else // BizTier.ScanModeHandler.ScanMode == BizTier.ScanModeEnum.BackgroundScanningDisabled
            {
                // Indexes 0, 1 and 2 must match the label order set in CustomInitializeComponents.
                ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex = 2;
            }
            // Reattached after the index is set, so only user selections reach the parent.
            // Detaching first also keeps the handler from being attached twice.
            ScanTabPanel_ScanModeRadioBtnGrp.SelectionChanged += new CustomControls.CustomRadioButtonGroup.SelectionChangedDelegate(OnScanModeRadioBtnGrpChanged);
            
        }

        public void CleanUp()
        {
        }
        
        public bool SaveChanges()
        {
            int errorCode = 0;
            // When nothing changed, nothing is written to the device and the save counts as a
            // success.
            if (!ChangesMade())
                return true;

            // Check prerequisites
            if (!PrerequisitesMet())
                return false;

            // Save changes
            if (ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex == 0)
            {
                // Index 0 (Preferred) and index 1 (Wide) both write the same enabled mode.
                errorCode = BizTier.ScanModeHandler.Singleton.SetScanMode(BizTier.ScanModeEnum.BackgroundScanningEnabled);
            }
            else if (ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex == 1)
            {
                errorCode = BizTier.ScanModeHandler.Singleton.SetScanMode(BizTier.ScanModeEnum.BackgroundScanningEnabled);
            }
            else // ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex = 2
            {
                // Any other index, including Manual at 2, disables background scanning.
                errorCode = BizTier.ScanModeHandler.Singleton.SetScanMode(BizTier.ScanModeEnum.BackgroundScanningDisabled);
            }
            // A non-zero code is turned into a message shown under the general save-failed text,
            // and the dashboard is not refreshed.
            if (errorCode != 0)
            {
                ErrorHelper.ShowErrorDialog(this, ErrorStringsHelper.GetString("General_SaveChangesFailed"), ErrorHelper.TranslateErrorCodeToMessage(errorCode), null);
                return false;
            }

            // The dashboard is refreshed only after a successful write; the tray may be absent, so
            // it is checked for null.
            AppFramework.Dashboard.TheConnectionPanel.UpdateUI();
            AppFramework.Dashboard.TheNetworkListPanel.UpdateUI(false);
            if (null != AppFramework.Dashboard.TheTaskTray)
            {
                AppFramework.Dashboard.TheTaskTray.UpdateUI();
            }
            return true;
        }

        /// <summary>
        /// Preferred and Wide both mean background searching, so only a switch to or from
        /// Manual is a change.
        /// </summary>
        public bool ChangesMade()
        {
            // With the mode enabled, Wide (1) selected is no change but Manual (2) is a change. A
            // mode that is neither enabled nor disabled never counts as changed.
            if (BizTier.ScanModeEnum.BackgroundScanningEnabled == BizTier.ScanModeHandler.ScanMode && 
                ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex == 2)
                return true;
            if (BizTier.ScanModeEnum.BackgroundScanningDisabled == BizTier.ScanModeHandler.ScanMode && 
                ScanTabPanel_ScanModeRadioBtnGrp.SelectedIndex != 2)
                return true;
            return false;
        }
        #endregion

        #region Callbacks
        private void OnScanModeRadioBtnGrpChanged(object sender, CustomControls.SelectionArgs e)
        {
            // Tells the parent there are unsaved edits; this throws if ParentPanel was never set.
            _parentPanel.UserMadeChange();
        }
        #endregion

        #region Private Methods
        private void CustomInitializeComponents()
        {
            AccessibleName = "ScanTabPanel";
            ScanTabPanel_ScanInfoLinkLabel.AccessibleName = "ScanTabPanel_ScanInfoLinkLabel";
            ScanTabPanel_ScanModeRadioBtnGrp.AccessibleName = "ScanTabPanel_ScanModeRadioBtnGrp";
            ScanTabPanel_ScanOptionsLabelSeparator.AccessibleName = "ScanTabPanel_ScanOptionsLabelSeparator";
            ScanTabPanel_ScanOptionsLabelSeparator.Text = PreferencesDlgStringHelper.GetString("ScanTabPanel_ScanOptionsLabelSeparator");
            // Removes the default link, so the label has no clickable range unless one is added
            // later.
            ScanTabPanel_ScanInfoLinkLabel.Links.Clear();
            ScanTabPanel_ScanInfoLinkLabel.Text = PreferencesDlgStringHelper.GetString("ScanTabPanel_ScanInfoLinkLabel");

            // This label order fixes the indexes used elsewhere: 0 is Preferred, 1 is Wide, 2 is
            // Manual.
            ScanTabPanel_ScanModeRadioBtnGrp.Labels = new string[]{
                PreferencesDlgStringHelper.GetString("ScanTabPanel_ScanModeRadioBtnGrp_Preferred"),
                PreferencesDlgStringHelper.GetString("ScanTabPanel_ScanModeRadioBtnGrp_Wide"),
                PreferencesDlgStringHelper.GetString("ScanTabPanel_ScanModeRadioBtnGrp_Manual")};
            // Attached here once; InitPanel detaches and reattaches this same handler around its
            // own updates.
            ScanTabPanel_ScanModeRadioBtnGrp.SelectionChanged += new CustomControls.CustomRadioButtonGroup.SelectionChangedDelegate(OnScanModeRadioBtnGrpChanged);

            CustomControls.SizeHelper.ResizeCustomControls(Controls);

        }

        private bool PrerequisitesMet()
        {
            string strErrorMessage = null;
            // A non-empty message shows an error dialog and stops the save.
            if (!string.IsNullOrEmpty(strErrorMessage))
            {
                ErrorHelper.ShowErrorDialog(this, strErrorMessage, "", null);
                return false;
            }
            return true;
        }
        #endregion
    }
}
