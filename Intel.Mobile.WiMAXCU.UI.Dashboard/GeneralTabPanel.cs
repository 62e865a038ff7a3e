/*
 * A user control on a preferences dialog that shows six checkboxes for the tray icon, popups and
 * task-tray notifications, and keeps them in step with CurrentUserSettings. The constructor builds
 * the controls, sets their localized texts and routes every checkbox toggle to OnCheckboxChecked,
 * which tells ParentPanel that the user edited something. InitPanel copies the stored settings
 * into the boxes. SaveChanges uses ChangesMade to compare the boxes with the stored values and
 * writes back only the ones that differ. ParentPanel must be assigned before any checkbox raises
 * CheckedChanged, because the handler uses it without a null check.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;

using AppFramework;

using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public class GeneralTabPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;
        private CustomCheckBox GeneralTabPanel_ShowSystemTrayIconChkBox;
        private CustomLabelSeparator GeneralTabPanel_GeneralOptionLabelSeparator;
        private Label GeneralTabPanel_HowToLaunchCULabel;
        private CustomLabelSeparator GeneralTabPanel_NotificationsAndWarningsLabelSeparator;
        private CustomCheckBox GeneralTabPanel_ShowDisconnectWarningsChkBox;
        private CustomCheckBox GeneralTabPanel_ShowFirewallConfigurationWarningChkBox;
        private CustomCheckBox GeneralTabPanel_ShowDisconnectedNotificationChkBox;
        private CustomCheckBox GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox;
        private CustomCheckBox GeneralTabPanel_ShowTasktrayNotificationsChkBox;

        public GeneralTabPanel()
        {
            // InitializeComponent must run first, because CustomInitializeComponents reads the
            // controls it creates and would hit null references otherwise.
            InitializeComponent();

            // NOTE: CustomInitializeComponents() adds to / overrides the InitializeComponent() initialization
            //       function defined in the Forms Designer
            CustomInitializeComponents();
        }

        /// <summary>
        /// When disposing is true (a Dispose() call, not finalization), the managed component
        /// container is released before the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
         if( disposing )
         {
            if( components != null )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralTabPanel));
            this.GeneralTabPanel_ShowSystemTrayIconChkBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomCheckBox();
            this.GeneralTabPanel_GeneralOptionLabelSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.GeneralTabPanel_HowToLaunchCULabel = new System.Windows.Forms.Label();
            this.GeneralTabPanel_NotificationsAndWarningsLabelSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomCheckBox();
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomCheckBox();
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomCheckBox();
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomCheckBox();
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomCheckBox();
            this.SuspendLayout();
            // 
            // GeneralTabPanel_ShowSystemTrayIconChkBox
            // 
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.BackColor = System.Drawing.Color.Transparent;
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapDisabled")));
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapNormal")));
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapPressed")));
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowSystemTrayIconChkBox.ButtonBitmapRollover")));
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.Checked = false;
            resources.ApplyResources(this.GeneralTabPanel_ShowSystemTrayIconChkBox, "GeneralTabPanel_ShowSystemTrayIconChkBox");
            this.GeneralTabPanel_ShowSystemTrayIconChkBox.Name = "GeneralTabPanel_ShowSystemTrayIconChkBox";
            // 
            // GeneralTabPanel_GeneralOptionLabelSeparator
            // 
            this.GeneralTabPanel_GeneralOptionLabelSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.GeneralTabPanel_GeneralOptionLabelSeparator, "GeneralTabPanel_GeneralOptionLabelSeparator");
            this.GeneralTabPanel_GeneralOptionLabelSeparator.Name = "GeneralTabPanel_GeneralOptionLabelSeparator";
            this.GeneralTabPanel_GeneralOptionLabelSeparator.TabStop = false;
            // 
            // GeneralTabPanel_HowToLaunchCULabel
            // 
            this.GeneralTabPanel_HowToLaunchCULabel.BackColor = System.Drawing.Color.White;
            this.GeneralTabPanel_HowToLaunchCULabel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.GeneralTabPanel_HowToLaunchCULabel, "GeneralTabPanel_HowToLaunchCULabel");
            this.GeneralTabPanel_HowToLaunchCULabel.Name = "GeneralTabPanel_HowToLaunchCULabel";
            // 
            // GeneralTabPanel_NotificationsAndWarningsLabelSeparator
            // 
            this.GeneralTabPanel_NotificationsAndWarningsLabelSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.GeneralTabPanel_NotificationsAndWarningsLabelSeparator, "GeneralTabPanel_NotificationsAndWarningsLabelSeparator");
            this.GeneralTabPanel_NotificationsAndWarningsLabelSeparator.Name = "GeneralTabPanel_NotificationsAndWarningsLabelSeparator";
            this.GeneralTabPanel_NotificationsAndWarningsLabelSeparator.TabStop = false;
            // 
            // GeneralTabPanel_ShowDisconnectWarningsChkBox
            // 
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.BackColor = System.Drawing.Color.Transparent;
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapDisabled")));
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapNormal")));
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapPressed")));
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectWarningsChkBox.ButtonBitmapRollover")));
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.Checked = false;
            resources.ApplyResources(this.GeneralTabPanel_ShowDisconnectWarningsChkBox, "GeneralTabPanel_ShowDisconnectWarningsChkBox");
            this.GeneralTabPanel_ShowDisconnectWarningsChkBox.Name = "GeneralTabPanel_ShowDisconnectWarningsChkBox";
            // 
            // GeneralTabPanel_ShowFirewallConfigurationWarningChkBox
            // 
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.BackColor = System.Drawing.Color.Transparent;
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapDisabled")));
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapNormal")));
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapPressed")));
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.ButtonBitmapRollover")));
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Checked = false;
            resources.ApplyResources(this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox, "GeneralTabPanel_ShowFirewallConfigurationWarningChkBox");
            this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Name = "GeneralTabPanel_ShowFirewallConfigurationWarningChkBox";
            // 
            // GeneralTabPanel_ShowDisconnectedNotificationChkBox
            // 
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.BackColor = System.Drawing.Color.Transparent;
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapDisabled")));
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapNormal")));
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapPressed")));
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowDisconnectedNotificationChkBox.ButtonBitmapRollover")));
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.Checked = false;
            resources.ApplyResources(this.GeneralTabPanel_ShowDisconnectedNotificationChkBox, "GeneralTabPanel_ShowDisconnectedNotificationChkBox");
            this.GeneralTabPanel_ShowDisconnectedNotificationChkBox.Name = "GeneralTabPanel_ShowDisconnectedNotificationChkBox";
            // 
            // GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox
            // 
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.BackColor = System.Drawing.Color.Transparent;
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapDisabled")));
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapNormal")));
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapPressed")));
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.ButtonBitmapRollover")));
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Checked = false;
            resources.ApplyResources(this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox, "GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox");
            this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Name = "GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox";
            // 
            // GeneralTabPanel_ShowTasktrayNotificationsChkBox
            // 
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.BackColor = System.Drawing.Color.Transparent;
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapDisabled")));
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapNormal")));
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapPressed")));
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("GeneralTabPanel_ShowTasktrayNotificationsChkBox.ButtonBitmapRollover")));
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.Checked = false;
            resources.ApplyResources(this.GeneralTabPanel_ShowTasktrayNotificationsChkBox, "GeneralTabPanel_ShowTasktrayNotificationsChkBox");
            this.GeneralTabPanel_ShowTasktrayNotificationsChkBox.Name = "GeneralTabPanel_ShowTasktrayNotificationsChkBox";
            // 
            // GeneralTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.GeneralTabPanel_ShowTasktrayNotificationsChkBox);
            this.Controls.Add(this.GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox);
            this.Controls.Add(this.GeneralTabPanel_ShowDisconnectedNotificationChkBox);
            this.Controls.Add(this.GeneralTabPanel_ShowFirewallConfigurationWarningChkBox);
            this.Controls.Add(this.GeneralTabPanel_ShowDisconnectWarningsChkBox);
            this.Controls.Add(this.GeneralTabPanel_NotificationsAndWarningsLabelSeparator);
            this.Controls.Add(this.GeneralTabPanel_HowToLaunchCULabel);
            this.Controls.Add(this.GeneralTabPanel_GeneralOptionLabelSeparator);
            this.Controls.Add(this.GeneralTabPanel_ShowSystemTrayIconChkBox);
            resources.ApplyResources(this, "$this");
            this.Name = "GeneralTabPanel";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Both arguments are ignored, so any toggle of any of the six boxes reports a change, even
        /// one that puts a box back to its stored value; ChangesMade is what tells whether anything
        /// really differs.
        /// </summary>
        private void OnCheckboxChecked(object sender, bool isChecked)
        {
            _parentPanel.UserMadeChange();
        }

        private PreferencesPanel _parentPanel;
        /// <summary>
        /// Set by the owning preferences panel; OnCheckboxChecked calls UserMadeChange on it after
        /// every checkbox toggle.
        /// </summary>
        public PreferencesPanel ParentPanel
        {
            get
            {
                return _parentPanel;
            }
            set
            {
                _parentPanel = value;
            }
        }

        /// <summary>
        /// Reloads every box from the stored settings, so calling it again throws away unsaved
        /// edits.
        /// </summary>
        public void InitPanel()
        {
            InitCheckBoxValues();
        }

        /// <summary>
        /// Has nothing to release; the checkboxes are disposed together with the control.
        /// </summary>
        public void CleanUp()
        {
        }

        /// <summary>
        /// Returns true straight away when no box differs from its stored setting. Otherwise it
        /// returns the result of SaveCheckBoxChanges, which as written is always true, so every
        /// path here reports success.
        /// </summary>
        public bool SaveChanges()
        {
            if (!ChangesMade())
            {
                return true;
            }

            if (!SaveCheckBoxChanges())
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Checks the six settings in a fixed order and stops at the first difference. For example,
        /// if the tray icon setting is stored as true and its box is unchecked, it returns true
        /// without reading the other five settings. It returns false only when all six match.
        /// </summary>
        public bool ChangesMade()
        {
            if (CurrentUserSettings.GetShowTrayIconSetting() != GeneralTabPanel_ShowSystemTrayIconChkBox.Checked)
            {
                return true;
            }

            if (CurrentUserSettings.GetShowSubscribeForServiceAndFirewallPopup() != GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Checked)
            {
                return true;
            }

            if (CurrentUserSettings.GetShowDisconnectedBecauseOfWiFiPopup() != GeneralTabPanel_ShowDisconnectedNotificationChkBox.Checked)
            {
                return true;
            }

            if (CurrentUserSettings.GetShowTurningRadioOnWillBreakConnectionPopup() != GeneralTabPanel_ShowDisconnectWarningsChkBox.Checked)
            {
                return true;
            }

            if (CurrentUserSettings.GetShowComputerIsEnabledForWiMAXPopup() != GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Checked)
            {
                return true;
            }

            if (CurrentUserSettings.GetShowTaskTrayNotifications() != GeneralTabPanel_ShowTasktrayNotificationsChkBox.Checked)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Localized texts from PreferencesDlgStringHelper replace whatever text the designer
        /// resources applied, which is why this must run after InitializeComponent.
        /// </summary>
        private void CustomInitializeComponents()
        {
             // Custom set all the label texts here
            GeneralTabPanel_ShowSystemTrayIconChkBox.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_ShowSystemTrayIconChkBox");
            GeneralTabPanel_GeneralOptionLabelSeparator.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_GeneralOptionLabelSeparator");
            GeneralTabPanel_HowToLaunchCULabel.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_HowToLaunchCULabel");
            GeneralTabPanel_NotificationsAndWarningsLabelSeparator.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_NotificationsAndWarningsLabelSeparator");
            GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox");
            GeneralTabPanel_ShowDisconnectedNotificationChkBox.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_ShowDisconnectedNotificationChkBox");
            GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_ShowFirewallConfigurationWarningChkBox");
            GeneralTabPanel_ShowDisconnectWarningsChkBox.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_ShowDisconnectWarningsChkBox");
            GeneralTabPanel_ShowTasktrayNotificationsChkBox.Text = PreferencesDlgStringHelper.GetString("GeneralTabPanel_ShowTasktrayNotificationsChkBox");


             // Only the six checkboxes get the handler; the label and the two separators raise no
             // change notification.
             GeneralTabPanel_ShowSystemTrayIconChkBox.CheckedChanged += new CustomCheckBox.CheckChangedDelegate(OnCheckboxChecked);
             GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.CheckedChanged += new CustomCheckBox.CheckChangedDelegate(OnCheckboxChecked);
             GeneralTabPanel_ShowDisconnectedNotificationChkBox.CheckedChanged += new CustomCheckBox.CheckChangedDelegate(OnCheckboxChecked);
             GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.CheckedChanged += new CustomCheckBox.CheckChangedDelegate(OnCheckboxChecked);
             GeneralTabPanel_ShowDisconnectWarningsChkBox.CheckedChanged += new CustomCheckBox.CheckChangedDelegate(OnCheckboxChecked);
             GeneralTabPanel_ShowTasktrayNotificationsChkBox.CheckedChanged += new CustomCheckBox.CheckChangedDelegate(OnCheckboxChecked);

            // Resize all the custom controls
            SizeHelper.ResizeCustomControls(Controls);
        }

        /// <summary>
        /// The reverse of SaveCheckBoxChanges: each box is set from the same getter that
        /// ChangesMade and SaveCheckBoxChanges compare it against.
        /// </summary>
        private void InitCheckBoxValues()
        {
            GeneralTabPanel_ShowSystemTrayIconChkBox.Checked = CurrentUserSettings.GetShowTrayIconSetting();
            GeneralTabPanel_ShowDisconnectedNotificationChkBox.Checked = CurrentUserSettings.GetShowDisconnectedBecauseOfWiFiPopup();
            GeneralTabPanel_ShowDisconnectWarningsChkBox.Checked = CurrentUserSettings.GetShowTurningRadioOnWillBreakConnectionPopup();
            GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Checked = CurrentUserSettings.GetShowSubscribeForServiceAndFirewallPopup();
            GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Checked = CurrentUserSettings.GetShowComputerIsEnabledForWiMAXPopup();
            GeneralTabPanel_ShowTasktrayNotificationsChkBox.Checked = CurrentUserSettings.GetShowTaskTrayNotifications();
        }

        /// <summary>
        /// Writes a setting only when its box differs from the stored value, so unchanged settings
        /// are never rewritten. Unlike the other five, the tray icon setting also takes effect at
        /// once.
        /// </summary>
        private bool SaveCheckBoxChanges()
        {
            if (CurrentUserSettings.GetShowTrayIconSetting() != GeneralTabPanel_ShowSystemTrayIconChkBox.Checked)
            {
                CurrentUserSettings.SetShowTrayIconSetting(GeneralTabPanel_ShowSystemTrayIconChkBox.Checked);

                // When no task tray object exists, only the stored setting changes and no icon
                // visibility is touched.
                if (AppFramework.Dashboard.TheTaskTray != null)
                {
                    // Shows or hides the notify icon right away to match the box, without waiting
                    // for the setting to be read again.
                    AppFramework.Dashboard.TheTaskTray.TaskTrayNotifyIcon.Visible = GeneralTabPanel_ShowSystemTrayIconChkBox.Checked;
                }
            }

            if (CurrentUserSettings.GetShowSubscribeForServiceAndFirewallPopup() != GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Checked)
            {
                CurrentUserSettings.SetShowSubscribeForServiceAndFirewallPopup(GeneralTabPanel_ShowFirewallConfigurationWarningChkBox.Checked);
            }

            if (CurrentUserSettings.GetShowDisconnectedBecauseOfWiFiPopup() != GeneralTabPanel_ShowDisconnectedNotificationChkBox.Checked)
            {
                CurrentUserSettings.SetShowDisconnectedBecauseOfWiFiPopup(GeneralTabPanel_ShowDisconnectedNotificationChkBox.Checked);
            }

            if (CurrentUserSettings.GetShowTurningRadioOnWillBreakConnectionPopup() != GeneralTabPanel_ShowDisconnectWarningsChkBox.Checked)
            {
                CurrentUserSettings.SetShowTurningRadioOnWillBreakConnectionPopup(GeneralTabPanel_ShowDisconnectWarningsChkBox.Checked);
            }

            if (CurrentUserSettings.GetShowComputerIsEnabledForWiMAXPopup() != GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Checked)
            {
                CurrentUserSettings.SetShowComputerIsEnabledForWiMAXPopup(GeneralTabPanel_ShowComputerIsEnabledForWiMAXNotificationChkBox.Checked);
            }

            if (CurrentUserSettings.GetShowTaskTrayNotifications() != GeneralTabPanel_ShowTasktrayNotificationsChkBox.Checked)
            {
                CurrentUserSettings.SetShowTaskTrayNotifications(GeneralTabPanel_ShowTasktrayNotificationsChkBox.Checked);
            }

            // No branch above reports a failure, so the result is always true.
            return true;
        }
    } // class GeneralTabPanel
} // namespace
