using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Intel.Mobile.WiMAXCU.UI;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// This User Control is the panel in the Advanced Tab Control that corresponds to the 
    /// Troubleshooting tab, which holds the Reset to factory defaults controls
    /// </summary>
    public class TroubleshootingTabPanel : UserControl
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public TroubleshootingTabPanel()
        {
            // InitializeComponent must run first, because the custom setup and event registration
            // use the controls it creates.
            InitializeComponent();
            CustomInitializeComponents();
            RegisterForEvents();
        }

        #region public properties
        /// <summary>
        /// Property for parent panel 
        /// </summary>
        public AdvancedPanel ParentPanel
        {
            get { return _parentPanel; }
            set { _parentPanel = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Initializes stuff
        /// </summary>
        public void InitPanel()
        {
            // Init flag
            _waitingForRadioOffFlag = false;

            // Update state
            this.UpdateButtonState(true);
        }

        /// <summary>
        /// Performs clean up.
        /// </summary>
        public void CleanUp()
        {
            UnregisterForEvents();
        }

        /// <summary>
        /// updates lock state of self based on app's context
        /// </summary>
        public void UpdateButtonState(bool initDialog)
        {
            // Buttons should be locked if app is in private/background processing

            // Check if self should be locked due to Intel CU control state or WiMAX media state
            // Disable and return if so
            if (!MediaHandler.IntelCUIsInControl || !MediaHandler.TheMedia.WiMAXIsReady)
            {
                // Open confirmation boxes are closed when control or media readiness is lost, so a
                // reset cannot be confirmed on an adapter that is not ready.
                if (null != confirmResetBox && confirmResetBox.Visible == true)
                {
                    confirmResetBox.Close();
                }
                if (null != confirmResetWhileConnectedBox && confirmResetWhileConnectedBox.Visible == true)
                {
                    confirmResetWhileConnectedBox.Close();
                }
                // Lock Reset button
                TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnEnabled = false;
            }
            else
            {
                bool bIsBlocked = false;

                // While the Advanced dialog is starting, only a background scan leaves the button
                // usable. On later updates, any scan does.
                if ((initDialog) &&
                    ApplicationState.Singleton.BlockedForAny &&
                    !ApplicationState.Singleton.BlockedForBackgroundScan)
                    bIsBlocked = true; /* Is blocked in Advanced Dialog when initializing for anything but background scan */
                else if ((!initDialog) &&
                     ApplicationState.Singleton.BlockedForAny &&
                     !ApplicationState.Singleton.BlockedForScan)
                    bIsBlocked = true; /* Is blocked in other tabs/dialogs for anything but Scan */

                // If this panel should be locked
                if (bIsBlocked || _parentPanel.Blocked)
                {
                    // Lock Reset button
                    TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnEnabled = false;

                    // The wait cursor is shown only while the parent panel's own block is active.
                    // A block coming from the application state locks the button but leaves the
                    // cursor as it is.
                    if (_parentPanel.Blocked)
                    {
                        this.Cursor = Cursors.WaitCursor;
                    }
                }
                else
                {
                    // Unlock Reset button
                    TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnEnabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion Public methods

        #region public event members

        /// <summary>
        /// Handles push button press
        /// </summary>
        /// 
        private void OnResetToFactoryDefaultsPushBtnPressed(object sender, EventArgs e)
        {
            // Pose a question, cancel or continue next
            if (null == confirmResetBox)
            {
                confirmResetBox = new CustomMessageBox(AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ConfirmOperation"), CustomMessageBoxStyle.YesNo);
                confirmResetBox.AccessibleName = "ConfirmRestoreFactoryDefaultSettingsMB";
            }

            // If the box is already on screen, no second copy is shown and the check falls through
            // without waiting for an answer.
            if (false == confirmResetBox.Visible)
            {
                DialogResult drResult = confirmResetBox.CustomShowDialog(this.ParentPanel, false); // default to No
                // Anything other than an explicit Yes, including closing the box, cancels the
                // reset.
                if (drResult != DialogResult.Yes) return;
            }

            // Pose a question if already connected, cancel or continue next
            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                if (null == confirmResetWhileConnectedBox)
                {
                    confirmResetWhileConnectedBox = new CustomMessageBox(AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ConfirmOperationBecauseConnected"), CustomMessageBoxStyle.YesNo);
                    confirmResetWhileConnectedBox.AccessibleName = "ConfirmRestoreFactoryDefaultSettingsConnectedMB";
                }

                if (false == confirmResetWhileConnectedBox.Visible)
                {
                    DialogResult drResult = confirmResetWhileConnectedBox.CustomShowDialog(this.ParentPanel, false); // default to No
                    if (drResult != DialogResult.Yes) return;
                }
            }

            // Check if can process
            if (!PrerequisitesMet()) return;

            // Set block state
            _parentPanel.Block();

            // Start out with success
            _iResult = 0;

            // Process in async
            ThreadPool.QueueUserWorkItem(this.DoAsyncResetToFactorySettings);
        }
        #endregion public event members

        #region private GUI members

        private AdvancedPanel _parentPanel;

        #endregion private GUI members

        #region private workhorse members

        /// <summary>
        /// Performs initializations for the CustomControl members
        /// </summary>
        private void CustomInitializeComponents()
        {
            this.AccessibleName = "TroubleshootingTabPanel";
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl.AccessibleName = "TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl";
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.AccessibleName = "TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn";
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator.AccessibleName = "TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator";

            // Localizations
            TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl.Text = AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl");
            TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnText = AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn");
            TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator.Text = AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator");

            // Pertinent event handlers

            // Button events
            TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.Pressed += new CustomButtonPush.PressedDelegate(this.OnResetToFactoryDefaultsPushBtnPressed);

            SizeHelper.ResizeCustomControls(this.Controls);
        }

        /// <summary>
        /// Registration of event handlers for the various events that this control is interested in.
        /// </summary>
        private void RegisterForEvents()
        {
            // This event is raised by DoRestoreFactoryDefaultSettings on this same control when
            // the reset finishes.
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnResetToFactorySettingsComplete), this, "WiMAXSP.OnResetToFactorySettingsComplete");

            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnError), this, "WiMAXUI.OnError");

            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnStateChange), this, "WiMAXUI.OnStateChange");

            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnMediaStatusChanged), this, "WiMAXUI.OnMediaStatusChanged");

            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnIntelCUControlChanged), this, "WiMAXUI.OnIntelCUControlChanged");
        }

        /// <summary>
        /// Deregistration of event handlers
        /// </summary>
        private void UnregisterForEvents()
        {
            // All UI events registered for this control are removed together, so no handler has to
            // be listed one by one.
            Eventing.DeRegisterAllUIEvents(this);
        }

        /// <summary>
        /// verifies if all prerequisites are met
        /// </summary>
        private bool PrerequisitesMet()
        {
		    // A reset is refused while provisioning is in progress. The fixed code 57345 is
		    // translated into the error text shown to the user.
		    if (APDOHandler.ProvisioningInProgress)
		    {
                // Show subdialog with error
                ErrorHelper.ShowErrorDialog(this, ErrorStringsHelper.GetString("General_ResetToFactoryDefaultsFailed"), ErrorHelper.TranslateErrorCodeToMessage(57345), null);
			    return false;
		    }

		    return true;
        }

        /// <summary>
        /// 0 means success. Any other value is an error code passed to TranslateErrorCodeToMessage.
        /// </summary>
        private static int _iResult;
        private bool _waitingForRadioOffFlag;
        private System.Threading.Timer _waitForRadioOffTimer;
		private CustomMessageBox confirmResetBox;
		private CustomMessageBox confirmResetWhileConnectedBox;

		/// <summary>
		/// Callback timer for the advanced tab
		/// </summary>
		private void OnWaitForRadioOffTimerTick(object data)
		{
			// A tick only proceeds while a radio-off wait is pending and the panel is shown. If
			// the radio is still on, the tick returns and the timer tries again one second later.
			bool bContinue = _waitingForRadioOffFlag && this.Visible;
			if(bContinue)
			{
                bContinue = !AdapterHandler.TheAdapter.RadioIsOn();
			}

			// Only perform process if timer was not stopped or preempted
			if(bContinue)
			{
				// Stop the timer before resetting the flag and restoring, so a later tick cannot
				// start a second reset. The flag is checked first on each tick, which makes a tick
				// that is already queued return without doing anything.
				_waitForRadioOffTimer.Change(Timeout.Infinite, Timeout.Infinite);
				_waitingForRadioOffFlag = false;
				DoRestoreFactoryDefaultSettings();
			}
		}

        /// <summary>
        /// OnResetToFactorySettingsComplete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void OnResetToFactorySettingsComplete(object sender, object[] eventArgs)
        {
            // Remove block state
            _parentPanel.Unblock();

            // Update button state
            this.UpdateButtonState(false);

            // Report result
            if (_iResult != 0)
            {
                // Show subdialog with error
                ErrorHelper.ShowErrorDialog(this, ErrorStringsHelper.GetString("General_ResetToFactoryDefaultsFailed"), ErrorHelper.TranslateErrorCodeToMessage(_iResult), null);
            }
            else
            {
                CustomMessageBox cmb = new CustomMessageBox(AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ResetToFactoryDefaultsSucceded"), CustomMessageBoxStyle.Ok);
                cmb.AccessibleName = "RestoreFactoryDefaultSettingsSucceededMB";
                // The result is not used; the box only reports success.
                DialogResult drResult = cmb.CustomShowDialog(this, true);
            }            
        }

        /// <summary>
        /// handles error event and stops waiting for the radio to turn off on timeout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void OnError(object sender, object[] eventArgs)
        {
            // Only a pending radio-off wait is ended here, and only when the event carries at
            // least a code and an operation. Any other error, or an event with too few arguments,
            // leaves the wait running.
            bool bContinue = _waitingForRadioOffFlag && this.Visible && (null != eventArgs) && (eventArgs.Length >= 2);

			int iCode = bContinue ? (int)eventArgs[0] : 0;
            // When the guard fails, OperationTimedOut is only a placeholder. It cannot let the
            // wait end, because bContinue is already false.
            OperationThatFailed op = bContinue ? (OperationThatFailed)eventArgs[1] : OperationThatFailed.OperationTimedOut;

			// If continuing..
			bContinue &= (op == OperationThatFailed.OperationTimedOut);

			// Only perform process if timer was not stopped or preempted
			if(bContinue)
			{
				// On a timeout, the wait is dropped and the panel is unblocked with no reset done
				// and no result dialog shown.
				_waitForRadioOffTimer.Change(Timeout.Infinite, Timeout.Infinite);
				_waitingForRadioOffFlag = false;

                // Remove block state
                _parentPanel.Unblock();

                // Update button state
                this.UpdateButtonState(false);
			}
        }

        /// <summary>
        /// OnStateChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>        
        public void OnStateChange(object sender, object[] eventArgs)
        {
            // Update button state
            this.UpdateButtonState(false);

        }

        /// <summary>
        /// OnMediaStatusChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnMediaStatusChanged(object sender, params object[] eventArgs)
        {
            // update button state
            this.UpdateButtonState(false);
        }

        /// <summary>
        /// OnIntelCUControlChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnIntelCUControlChanged(object sender, params object[] eventArgs)
        {
            // update button state
            UpdateButtonState(false);
        }

        /// <summary>
        /// Performs worker thread
        /// </summary>
        private void DoAsyncResetToFactorySettings(object obj)
        {
            // If the radio is on, we have to turn it is off first
            if (AdapterHandler.TheAdapter.RadioIsOn())
			{
				// The flag is set before the radio-off request, so a timeout error raised by that
				// request is already seen by OnError as belonging to this wait.
				_waitingForRadioOffFlag = true;
                AdapterHandler.Singleton.SetRadioState(false);
				// Any timer left over from an earlier reset is stopped before it is replaced, so
				// only one timer can start the restore.
				if(null != _waitForRadioOffTimer)
				{
					_waitForRadioOffTimer.Change(Timeout.Infinite, Timeout.Infinite);
				}
				// The first check comes 1500 ms after the radio-off request, then one check every
				// 1000 ms until OnWaitForRadioOffTimerTick or OnError stops it. This runs on a
				// pool thread, so the rest of the reset also finishes off the UI thread.
				_waitForRadioOffTimer = new System.Threading.Timer(this.OnWaitForRadioOffTimerTick, null, TimerSettings.WiMAXSPPublicMethods_WaitForRadioOffTimer_DueTime, TimerSettings.WiMAXSPPublicMethods_WaitForRadioOffTimer_Period);
			}
			else
			{
				DoRestoreFactoryDefaultSettings();
			}        
        }

        /// <summary>
        /// Does actual reset to factory default settings
        /// </summary>

        private void DoRestoreFactoryDefaultSettings()
        {
            // Perform Reset
            _iResult = MiscHandler.Singleton.ResetToFactorySettings();

             //If success, clean app registry settings (saved user preferences)
            // and re-load status
            if (_iResult == 0)
            {
                // After a successful reset, wait 2 s before clearing the settings and refreshing
                // the data. This runs on the worker thread, so the UI does not freeze.
                Thread.Sleep(2000);
                CurrentUserSettings.RemoveWiMAXSettings();
                
                // Refresh stats, e.g. # of CINRs
                MediaHandler.Singleton.RefreshData();

                // Scan if need to
                if ((MediaHandler.TheMedia.WiMAXIsReady) && (AdapterHandler.TheAdapter.RadioIsOn()))
                {
                    // The scan only starts if the media is ready and the radio is on again after
                    // the reset. If the radio was switched off above, it stays off here.
                    NetworkHandler.Singleton.StartPreferredScan();
                }
            }

            // Notify completion of async operation on separate thread
            object[] noArgs = new object[] { };
            // This event is raised from the worker or timer thread in every case, success or
            // failure. Its handler unblocks the panel and reports _iResult, so leaving it out
            // would keep the panel blocked.
            Eventing.GenerateUIEvent("WiMAXSP.OnResetToFactorySettingsComplete", this, noArgs);
        }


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
        #endregion private workhorse members

        #region private initialization code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TroubleshootingTabPanel));
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl = new System.Windows.Forms.Label();
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();
            this.SuspendLayout();
            // 
            // TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl
            // 
            resources.ApplyResources(this.TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl, "TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl");
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl.Name = "TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl";
            // 
            // TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator
            // 
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator, "TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator");
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator.Name = "TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator";
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator.TabStop = false;
            // 
            // TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn
            // 
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BackColor = System.Drawing.Color.White;
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.BlueGrey;
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnDoubleEndCaps = false;
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.BtnEnabled = true;
            resources.ApplyResources(this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn, "TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn");
            this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn.Name = "TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn";
            // 
            // TroubleshootingTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl);
            this.Controls.Add(this.TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator);
            this.Controls.Add(this.TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn);
            resources.ApplyResources(this, "$this");
            this.Name = "TroubleshootingTabPanel";
            this.ResumeLayout(false);

        }

        // Reset to factory defaults ui definition
        private System.ComponentModel.IContainer components;
        private Label TroubleshootingTabPanel_ResetToFactoryDefaultsInstructionsLbl;
        private CustomLabelSeparator TroubleshootingTabPanel_ResetToFactoryDefaultsSeparator;
        private CustomButtonPush TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn;

        #endregion private initialization code
    }
}
