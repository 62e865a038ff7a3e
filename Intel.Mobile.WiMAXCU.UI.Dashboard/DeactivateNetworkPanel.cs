/*
 * Lists the provisioned WiMAX profiles and lets the user deprovision one of them. The constructor
 * builds the controls and hooks the push button. InitPanel fills the list through
 * RefreshPanelContents, which reloads profiles from APDOHandler and then enables or disables the
 * list and button depending on whether any profiles came back. A press must pass the parent
 * panel's check and this panel's connection check, then asks for confirmation, deprovisions the
 * selected profile and reloads the list and network data. If that removed the last profile while
 * in automatic connect mode, it switches to manual. ParentPanel must be set before the button is
 * pressed, because the press handler calls into it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;

using AppFramework;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public partial class DeactivateNetworkPanel : UserControl
    {
        #region Constructors

        public DeactivateNetworkPanel()
        {
            InitializeComponent();
            CustomInitializeComponents();
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Owning advanced panel, whose PrerequisitesMet gates the deactivate action.
        /// </summary>
        public AdvancedPanel ParentPanel
        {
            set { _parentPanel = value; }
            get { return _parentPanel; }
        }

        #endregion // Properties

        #region Implementation

        /// <summary>
        /// Rebuilds the list from the current profile set on every call, so profiles added or
        /// removed elsewhere appear when the panel is opened again.
        /// </summary>
        public void InitPanel()
        {
            RefreshPanelContents();
        }

        public void CleanUp()
        {
        }

        #endregion // Implementation

        #region Event Handlers

        /// <summary>
        /// Both checks run before any prompt: the parent panel's first, then the connection check
        /// on the selected profile.
        /// </summary>
        private void OnDeactivateBtnPressed(object sender, EventArgs e)
        {
            if (_parentPanel.PrerequisitesMet())
            {
                WIMAX_API_PROFILE_INFO selectedProfile = 
                    ((ProvisionedListItem) DeactivateNetworkPanel_ActivatedNetworksListBox.SelectedItem).Profile;

                if (!PrerequisitesMet(selectedProfile))
                {
                    return;
                }

                // A new ProvisionedListItem is built here only to get the display name, including
                // its fallback for a blank profile name.
                string message = string.Format(AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_DeactivateNetwork_Prompt"),
                    new ProvisionedListItem(selectedProfile).ProfileName);

                CustomMessageBox deleteConfirmationPrompt = new CustomMessageBox(message, CustomMessageBoxStyle.YesNo);
                DialogResult choice = deleteConfirmationPrompt.ShowDialog(this);
                if (choice == DialogResult.Yes)
                {
                    // A failure code is shown in an error dialog, but the refresh below still
                    // runs, so the list always shows what the service now reports.
                    int iResult = APDOHandler.Singleton.DeprovisionProfile(selectedProfile);
                    if (iResult != (int) ServicePublisher.ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
                    {
                        ErrorHelper.ShowErrorDialog(this, 
                                                    ErrorStringsHelper.GetString("General_DeactivateProfileFailed"),
                                                    ErrorHelper.TranslateErrorCodeToMessage(iResult));
                    }

                    // This must run before the count test below, which reads the reloaded list.
                    // For example, deleting the only profile makes Items.Count 0 only after this
                    // call.
                    RefreshPanelContents();

                    // refresh data
                    NetworkHandler.Singleton.RefreshData();

                    // With no profiles left, automatic mode is switched to manual. If the mode is
                    // already manual, nothing changes.
                    if ((DeactivateNetworkPanel_ActivatedNetworksListBox.Items.Count == 0) && 
                        (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic))
                    {
                        DisableAutoConnectMode();
                    }
                }
            }
        }

        #endregion // Event Handlers

        #region Misc Helpers

        private void CustomInitializeComponents()
        {
            // Resize CustomControls to fit any strings loaded from resource file
            DeactivateNetworkPanel_ActivatedNetworksLbl.Text    = AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_ActivatedNetworksLbl");
            DeactivateNetworkPanel_DeactivateBtn.BtnText        = AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_DeactivateBtn");
            DeactivateNetworkPanel_InstructionsLbl.Text         = AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_InstructionsLbl");
            DeactivateNetworkPanel_ProfileManagementSeparator.Text = AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_ProfileManagementSeparator");

            // Hook Event Handler
            DeactivateNetworkPanel_DeactivateBtn.Pressed += OnDeactivateBtnPressed;

            // This must match the ProvisionedListItem property name, or the list box shows each
            // item's ToString text instead of the profile name.
            DeactivateNetworkPanel_ActivatedNetworksListBox.DisplayMember           = "ProfileName";

            // Resize CustomControls
            SizeHelper.ResizeCustomControls(Controls);
        }

        /// <summary>
        /// Switches to manual mode and saves that setting. It then updates the connection panel,
        /// the network list and the task tray when one exists, raises the dashboard-mode UI event
        /// and finally tells the user.
        /// </summary>
        private void DisableAutoConnectMode()
        {
            ConnectModeHandler.SetConnectMode(ConnectModeEnum.Manual);
            PreferencesPanel.PersistScanAndConnectMode();
            AppFramework.Dashboard.TheConnectionPanel.UpdateUI();
            AppFramework.Dashboard.TheNetworkListPanel.UpdateUI(false);
            if (AppFramework.Dashboard.TheTaskTray != null)
            {
                AppFramework.Dashboard.TheTaskTray.UpdateUI();
            }

            object[] eventArgs = { };
            Common.Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, eventArgs);

            CustomMessageBox manualModePrompt = new CustomMessageBox(AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_AutoConnectModeDisabled"),
                                                                        CustomMessageBoxStyle.Ok);
            manualModePrompt.ShowDialog(this);
        }

        /// <summary>
        /// An empty list disables the list box, the button and the button box's tab stop. At least
        /// one profile re-enables all three.
        /// </summary>
        private void RefreshPanelContents()
        {
            PopulateListBox();

            if (DeactivateNetworkPanel_ActivatedNetworksListBox.Items.Count == 0)
            {
                DeactivateNetworkPanel_ActivatedNetworksListBox.Enabled = false;

                DeactivateNetworkPanel_DeactivateBtnBox.TabStop = false;
                DeactivateNetworkPanel_DeactivateBtn.BtnEnabled = false;
            }
            else
            {
                DeactivateNetworkPanel_ActivatedNetworksListBox.Enabled = true;

                DeactivateNetworkPanel_DeactivateBtnBox.TabStop = true;
                DeactivateNetworkPanel_DeactivateBtn.BtnEnabled = true;
            }
        }

        /// <summary>
        /// Clears the list before reloading, so repeated calls never duplicate entries. The first
        /// profile is selected so the button has an item to act on.
        /// </summary>
        private void PopulateListBox()
        {
            DeactivateNetworkPanel_ActivatedNetworksListBox.Items.Clear();

            List<WIMAX_API_PROFILE_INFO> activeProfileList = null;
            int iResult = APDOHandler.Singleton.GetProfileList(ref activeProfileList);
            // A failed profile query is reported in an error dialog before the list is filled.
            if (iResult != (int) ServicePublisher.ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
            {
                ErrorHelper.ShowErrorDialog(this, 
                                            ErrorStringsHelper.GetString("General_GetProfileListFailed"),
                                            ErrorHelper.TranslateErrorCodeToMessage(iResult));
            }

            foreach (WIMAX_API_PROFILE_INFO profile in activeProfileList)
            {
                DeactivateNetworkPanel_ActivatedNetworksListBox.Items.Add(new ProvisionedListItem(profile));
            }

            if (DeactivateNetworkPanel_ActivatedNetworksListBox.Items.Count > 0)
            {
                DeactivateNetworkPanel_ActivatedNetworksListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refuses whenever any network is connected, whichever profile is selected. The message
        /// names the first connected network and the selected profile. Returns true only when no
        /// message was built.
        /// </summary>
        private bool PrerequisitesMet(WIMAX_API_PROFILE_INFO selectedProfile)
        {
            string errorMsg = null;

            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                errorMsg = string.Format(AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_CannotDeleteConnectedProfile"), 
                    NetworkHandler.ConnectedNetworks[0].NetworkName,
                    new ProvisionedListItem(selectedProfile).ProfileName);
            }

            if (!String.IsNullOrEmpty(errorMsg))
            {
                CustomMessageBox errorMessage = new CustomMessageBox(errorMsg);
                errorMessage.ShowDialog(this);
                return false;
            }

            return true;
        }

        #endregion // Misc Helpers

        #region MemberVariables

        private AdvancedPanel _parentPanel = null;

        #endregion // MemberVariables

        #region Helper Classes

        /// <summary>
        /// Wraps a profile for the list box with a display name. A null or empty profileName is
        /// replaced by the localized unknown-profile string, while Profile keeps the original
        /// value.
        /// </summary>
        internal class ProvisionedListItem
        {
            public ProvisionedListItem(WIMAX_API_PROFILE_INFO profile)
            {
                if (String.IsNullOrEmpty(profile.profileName))
                {
                    _profileName = AdvancedDlgStringHelper.GetString("DeactivateNetworkPanel_UnknownProfile");
                }
                else
                {
                    _profileName = profile.profileName;
                }

                _profile = profile;

            }

            public WIMAX_API_PROFILE_INFO Profile
            {
                set { _profile = value; }
                get { return (_profile); }
            }

            public string ProfileName
            {
                set { _profileName = value; }
                get { return (_profileName); }
            }

            private string _profileName;
            private WIMAX_API_PROFILE_INFO _profile;
        }

        #endregion // Helper Classes
    }
}
