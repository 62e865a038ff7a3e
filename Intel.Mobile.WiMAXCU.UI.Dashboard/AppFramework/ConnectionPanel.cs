/*
 * Shows the connection's state at the top of the main window and turns button presses into calls
 * to the business tier. The constructor builds every control in code. UpdateUI reads
 * ApplicationState, the adapter and the first connected network, and from them sets the radio
 * switch, which buttons are on and what the labels say. Presses go to NetworkHandler,
 * AdapterHandler or the dashboard's network list panel. The static helpers ConnectedItem and
 * ConnectedNetwork serve the handlers. The _updating flag stops UpdateUI's own change of the radio
 * switch from being sent back to the adapter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.Dashboard;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;

namespace AppFramework
{
    /// <summary>
    /// The top of the main window: the connection's state, network and signal as the display
    /// service gives them, the radio switch and the buttons that act on the connection.
    /// </summary>
    public class ConnectionPanel : UserControl
    {
        private PictureBox _signalPictureBox = new PictureBox();
        private Label _networkLabel = new Label();
        private Label _statusLabel = new Label();
        private CustomRadioButtonOnOff _radioOnOffRBG = new CustomRadioButtonOnOff();
        private CustomButtonPush _helpBtn = new CustomButtonPush();
        private CustomMenuButton _optionsBtn = new CustomMenuButton();
        private CustomButtonPush _connectBtn = new CustomButtonPush();
        private CustomButtonPush _detailsBtn = new CustomButtonPush();
        private CustomButtonPush _disconnectBtn = new CustomButtonPush();
        private CustomButtonPush _searchBtn = new CustomButtonPush();
        /// <summary>
        /// True only while UpdateUI writes the radio switch's state, so OnRadioSelectionChanged can
        /// tell that write from a user's click.
        /// </summary>
        private bool _updating;

        public ConnectionPanel()
        {
            Size = new Size(360, 150);
            BackColor = CustomForm.FormBackColor;
            _signalPictureBox.SetBounds(8, 8, 48, 48);
            _signalPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            _networkLabel.Name = "ConnectionPanel_NetworkLbl";
            _networkLabel.SetBounds(64, 8, 200, 20);
            _networkLabel.Font = new Font(Font, FontStyle.Bold);
            _statusLabel.Name = "ConnectionPanel_StatusLbl";
            _statusLabel.SetBounds(64, 30, 200, 40);
            _radioOnOffRBG.Name = "ConnectionPanel_RadioOnOffRBG";
            _radioOnOffRBG.Location = new Point(272, 8);
            // Assigned rather than added with +=, so this handler takes the place of any earlier
            // one.
            _radioOnOffRBG.SelectionChanged = OnRadioSelectionChanged;

            // The two arrays run in parallel: texts[i] is both the name and the string key of
            // buttons[i], so their lengths and order must match.
            CustomButtonPush[] buttons = { _connectBtn, _disconnectBtn, _searchBtn, _detailsBtn, _helpBtn };
            string[] texts = { "ConnectionPanel_ConnectBtn", "ConnectionPanel_DisconnectBtn", "ConnectionPanel_SearchBtn",
                "ConnectionPanel_DetailsBtn", "ConnectionPanel_HelpBtn" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = texts[i];
                buttons[i].BtnText = DashboardStringHelper.GetString(texts[i]);
                // Three buttons to a row, 88 pixels apart: Connect at (8,80), Disconnect at
                // (96,80), Search at (184,80), Details at (8,112) and Help at (96,112).
                buttons[i].Location = new Point(8 + (i % 3) * 88, 80 + (i / 3) * 32);
                buttons[i].Width = 84;
                Controls.Add(buttons[i]);
            }
            _connectBtn.Pressed += OnConnectPressed;
            // Passes whatever ConnectedNetwork returns at the moment of the press, which is null
            // when no network is connected.
            _disconnectBtn.Pressed += delegate { NetworkHandler.Singleton.DisconnectNetwork(ConnectedNetwork()); };
            _searchBtn.Pressed += delegate { NetworkHandler.Singleton.StartWideScan(); };
            _detailsBtn.Pressed += OnDetailsPressed;
            _helpBtn.Pressed += delegate { OnlineHelp.LaunchHelp(null); };

            _optionsBtn.Name = "ConnectionPanel_OptionsBtn";
            _optionsBtn.Text = DashboardStringHelper.GetString("ConnectionPanel_OptionsBtn");
            // Fills the third slot of the second button row: x = 8 + 2*88 = 184, y = 112.
            _optionsBtn.SetBounds(8 + 2 * 88, 112, 84, 28);
            // Each menu item opens a new instance of its dialog, modal over the form that holds
            // this panel.
            _optionsBtn.TheContextMenu = new ContextMenu(new MenuItem[] {
                new MenuItem(DashboardStringHelper.GetString("OptionsMenu_Preferences"), delegate { new PreferencesDialog().ShowDialog(FindForm()); }),
                new MenuItem(DashboardStringHelper.GetString("OptionsMenu_Advanced"), delegate { new AdvancedDialog().ShowDialog(FindForm()); }),
                new MenuItem(DashboardStringHelper.GetString("OptionsMenu_DetailedInformation"), delegate { new DetailedInformationDialog().ShowDialog(FindForm()); }) });
            Controls.AddRange(new Control[] { _signalPictureBox, _networkLabel, _statusLabel, _radioOnOffRBG, _optionsBtn });
        }

        /// <summary>
        /// The connected network's display item, or null.
        /// </summary>
        public static NetworkDisplayItem ConnectedItem()
        {
            // Only the first connected network counts; an empty list gives null.
            return NetworkHandler.ConnectedNetworks.Count > 0 ? NetworkHandler.ConnectedNetworks[0] : null;
        }

        /// <summary>
        /// The connected network, or null.
        /// </summary>
        public static WiMAXNetwork ConnectedNetwork()
        {
            NetworkDisplayItem ndi = ConnectedItem();
            // Null passes straight through, so callers get null both when nothing is connected and
            // when the item has no network.
            return ndi == null ? null : ndi.WmxNetwork;
        }

        /// <summary>
        /// Switches the radio; the operation is noted first so that the state change carries it.
        /// </summary>
        public static void SetRadioState(bool on)
        {
            ApplicationState.Singleton.RadioOperation = on ? RadioOperationEnum.On : RadioOperationEnum.Off;
            AdapterHandler.Singleton.SetRadioState(on);
        }

        public void UpdateUI()
        {
            ApplicationState state = ApplicationState.Singleton;
            // Setting State with _updating true makes OnRadioSelectionChanged, if it runs, skip
            // SetRadioState, so showing the adapter's state never switches the radio.
            _updating = true;
            // A missing adapter shows as Off.
            _radioOnOffRBG.State = AdapterHandler.TheAdapter != null && AdapterHandler.TheAdapter.RadioIsOn()
                ? OnOffRadioButtonState.On : OnOffRadioButtonState.Off;
            _updating = false;
            // Each control's enabled state comes from ApplicationState for that control's id, so
            // this panel keeps no rules of its own.
            _radioOnOffRBG.Enabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_RadioOnOffRBG);
            _helpBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_HelpBtn);
            _optionsBtn.Enabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_OptionsBtn);
            _connectBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_ConnectBtn);
            // While a connect blocks, the Connect button reads Cancel; OnConnectPressed checks the
            // same BlockedForConnect flag to choose between cancelling and connecting.
            _connectBtn.BtnText = DashboardStringHelper.GetString(state.BlockedForConnect ? "ConnectionPanel_CancelBtn" : "ConnectionPanel_ConnectBtn");
            _detailsBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_DetailsBtn);
            _disconnectBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_DisconnectBtn);
            _searchBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.ConnectionPanel_SearchBtn);

            // Three cases, in this order: connected, connecting to a known network, or neither.
            NetworkDisplayItem ndi = ConnectedItem();
            if (ndi != null)
            {
                _networkLabel.Text = ndi.NetworkName;
                _signalPictureBox.Image = ndi.LargeSignalIcon;
                // The Connected string's placeholder gets the display service's text for the
                // network's signal bars.
                _statusLabel.Text = String.Format(DashboardStringHelper.GetString("ConnectionPanel_Connected"),
                    WiMAXDisplayService.Singleton.GetSignalDisplayText(ndi.WmxNetwork.SignalBars));
            }
            else if (state.BlockedForConnect && state.WmxNetworkBeingConnected != null)
            {
                _networkLabel.Text = WiMAXDisplayService.Singleton.GetNetworkNameDisplayText(state.WmxNetworkBeingConnected);
                _signalPictureBox.Image = null;
                _statusLabel.Text = DashboardStringHelper.GetString("ConnectionPanel_Connecting");
            }
            else
            {
                _networkLabel.Text = String.Empty;
                _signalPictureBox.Image = null;
                // Takes the first reason that holds: device not ready, then radio off, then
                // searching, else not connected. The radio test reads the switch set above, so it
                // must come after that assignment.
                _statusLabel.Text = DashboardStringHelper.GetString(
                    !MediaHandler.TheMedia.WiMAXIsReady ? "ConnectionPanel_NotReady"
                    : _radioOnOffRBG.State == OnOffRadioButtonState.Off ? "ConnectionPanel_RadioOff"
                    : state.BlockedForScan ? "ConnectionPanel_Searching" : "ConnectionPanel_NotConnected");
            }
        }

        public void ShowScanProgress(uint progress)
        {
            // The progress number fills the string's placeholder and stays until the next UpdateUI
            // writes the status again.
            _statusLabel.Text = String.Format(DashboardStringHelper.GetString("ConnectionPanel_SearchProgress"), progress);
        }

        private void OnRadioSelectionChanged(object sender, SelectionArgs args)
        {
            // Ignores the change UpdateUI made itself; only a user's click reaches the adapter.
            if (!_updating)
            {
                SetRadioState(_radioOnOffRBG.State == OnOffRadioButtonState.On);
            }
        }

        /// <summary>
        /// Connects to the network chosen in the list, or the first one listed; while a connect
        /// runs the button cancels it.
        /// </summary>
        private void OnConnectPressed(object sender, EventArgs e)
        {
            if (ApplicationState.Singleton.BlockedForConnect)
            {
                // Cancels the running connect and does not start another.
                NetworkHandler.Singleton.StopConnect();
                return;
            }
            Dashboard.TheNetworkListPanel.ConnectChosenNetwork();
        }

        private void OnDetailsPressed(object sender, EventArgs e)
        {
            // With no connection, falls back to the list's chosen item, which is itself the first
            // item when nothing is selected; with neither, nothing opens.
            NetworkDisplayItem ndi = ConnectedItem() ?? Dashboard.TheNetworkListPanel.ChosenItem();
            if (ndi != null)
            {
                // The dialog is shared, so the item is set before Show, and each press replaces
                // what it showed before.
                DetailsDialog.Singleton.NDIToDisplay = ndi;
                DetailsDialog.Singleton.Show(FindForm());
            }
        }
    }
}
