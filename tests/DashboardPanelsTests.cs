/*
 * Drives the Preferences and Advanced dialogs of a started main window and checks what their
 * buttons change in the settings, the device and the business tier. The constructor starts and
 * shows the program, waits until the media is ready, the radio is on and nothing is blocked, and
 * sets manual connect mode. Dispose closes the window and sets manual mode again. A Forms timer
 * answers the message boxes. Such a timer ticks only while the UI thread pumps messages, so every
 * wait here goes through WaitUntil or Open, which call Application.DoEvents. Clicks reach controls
 * through their protected mouse handlers, and each test restores in finally whatever it changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppFramework;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.ServicePublisher;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.Dashboard;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    /// <summary>
    /// The Preferences and Advanced dialogs over the main window, used with clicks as a user
    /// would. Every message box they raise is answered Yes (or OK) and its text kept.
    /// </summary>
    public class DashboardPanelsTests : IClassFixture<BizTierFixture>, IDisposable
    {
        /// <summary>
        /// Shown in the constructor and closed in Dispose; xUnit builds a new instance for each
        /// test, so each test gets its own started window.
        /// </summary>
        private readonly Dashboard _dashboard;
        /// <summary>
        /// Polls every 50 ms for visible CustomMessageBox windows. It runs on the UI thread, so a
        /// box opened during a click is answered on the next pumped tick, also while a modal box
        /// runs its own message loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer _answerer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Text of each answered box, in answer order; tests compare its count and entries with the
        /// expected results.
        /// </summary>
        private readonly List<string> _messages = new List<string>();

        public DashboardPanelsTests(BizTierFixture fixture)
        {
            _dashboard = Program.Start();
            _dashboard.Show();
            // The tests start only once the tier reports the media ready, the radio on and no
            // operation blocking.
            WaitUntil(() => MediaHandler.TheMedia.WiMAXIsReady && AdapterHandler.TheAdapter.RadioIsOn() && !ApplicationState.Singleton.BlockedForAny);
            ConnectModeHandler.SetConnectMode(ConnectModeEnum.Manual);
            _answerer.Interval = 50;
            _answerer.Tick += delegate
            {
                // ToList takes a snapshot because answering a box closes it and changes
                // Application.OpenForms, which would break an enumeration still running over that
                // collection. Only visible boxes are taken.
                foreach (CustomMessageBox box in Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList())
                {
                    // The label text is read before the click, since the click closes the box.
                    _messages.Add(box.Controls["MessageLbl"].Text);
                    // A box with a Yes button gets Yes; any other box gets OK.
                    Click(box.Controls[box.Controls.ContainsKey("YesBtn") ? "YesBtn" : "OkBtn"]);
                }
            };
            _answerer.Start();
        }

        public void Dispose()
        {
            // The timer goes first, so that no tick runs while the window and its dialogs close.
            _answerer.Dispose();
            _dashboard.Close();
            // Connect mode is set back here too, as a test may have switched it to automatic.
            ConnectModeHandler.SetConnectMode(ConnectModeEnum.Manual);
        }

        [Fact]
        public void ConnectionTabAutomaticWithBackgroundSearchIsSavedByOneOkAndConnects()
        {
            // The preferred network comes from this test's own networks file, so that no other
            // test connects by itself.
            string sharedFile = Environment.GetEnvironmentVariable("WIMAX_NETWORKS_FILE");
            // A fresh temporary file for each run; finally deletes it.
            string file = Path.GetTempFileName();
            // Two networks, which is the count the scan wait below expects.
            File.WriteAllText(file, "5001;Home Net;45;170;preferred\n5002;Other Net;20;90;no\n");
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", file);
            // The scan mode starts at BackgroundScanningDisabled, so the Scan tab choice made
            // below shows up as a change to BackgroundScanningEnabled. The previous mode is put
            // back in finally.
            ScanModeEnum previousScanMode = ScanModeHandler.ScanMode;
            ScanModeHandler.ScanMode = ScanModeEnum.BackgroundScanningDisabled;
            try
            {
                // StartWideScan returns 0 on success. The scan then runs on the tier's side, so
                // the test waits for it to end.
                Assert.Equal(0, NetworkHandler.Singleton.StartWideScan());
                WaitUntil(() => !ApplicationState.Singleton.BlockedForScan && NetworkHandler.AvailableNetworks.Count == 2);
                PreferencesDialog dialog = Open(new PreferencesDialog());
                // Tab 1 holds the connection mode group. The automatic button is picked by casting
                // the RadioBtnEnum value to its index in that group.
                Find<TabControl>(dialog, "PreferencesPanel_TabControl").SelectedIndex = 1;
                Click(Find<CustomRadioButtonGroup>(dialog, "ConnectionTabPanel_ConnectionModeRadioBtnGrp").Controls[(int)RadioBtnEnum.Automatic]);
                Find<TabControl>(dialog, "PreferencesPanel_TabControl").SelectedIndex = 2;
                // The assertions below expect index 1 of the scan mode group to give
                // BackgroundScanningEnabled.
                Click(Find<CustomRadioButtonGroup>(dialog, "ScanTabPanel_ScanModeRadioBtnGrp").Controls[1]);
                // A single OK press saves the choices on both tabs and closes the dialog, which
                // the next three assertions check.
                Click(Find<Control>(dialog, "PreferencesPanel_OkPushBtn"));

                Assert.True(dialog.IsDisposed);
                Assert.Equal((int)ConnectModeEnum.Automatic, CurrentUserSettings.GetConnectMode());
                Assert.Equal(ScanModeEnum.BackgroundScanningEnabled, ScanModeHandler.ScanMode);
                // The tier rebuilds the list from its event thread (emptied, then filled), so it is
                // read through a copy, and only once the address is valid, when no rebuild is due.
                NetworkDisplayItem connected = null;
                // The lambda assigns connected as a side effect, so the network found on the
                // passing check is the one asserted on after the wait.
                WaitUntil(() => ApplicationState.Singleton.IPAddressState == IPAddressStateEnum.Valid && !ApplicationState.Singleton.BlockedForConnect
                    && (connected = NetworkHandler.ConnectedNetworks.ToArray().FirstOrDefault(n => n != null)) != null);
                Assert.Equal("Home Net", connected.WmxNetwork.NSPName);
                // Disconnecting returns 0 on success. The wait after it leaves no connection and
                // no blocked operation for the next test.
                Assert.Equal(0, NetworkHandler.Singleton.DisconnectNetwork(connected.WmxNetwork));
                WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 0 && !ApplicationState.Singleton.BlockedForAny);
            }
            finally
            {
                // Restores manual mode, the scan mode, the environment variable and the temporary
                // file, whether the test passed or not; a null previous value removes the
                // variable.
                ConnectModeHandler.SetConnectMode(ConnectModeEnum.Manual);
                ScanModeHandler.ScanMode = previousScanMode;
                Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", sharedFile);
                File.Delete(file);
            }
        }

        [Fact]
        public void ScanTabChoiceReachesTheDeviceSearchMode()
        {
            // Show does not start a modal loop, so the test keeps control and can click inside the
            // dialog.
            PreferencesDialog dialog = Open(new PreferencesDialog());
            Find<TabControl>(dialog, "PreferencesPanel_TabControl").SelectedIndex = 2;
            CustomRadioButtonGroup modes = Find<CustomRadioButtonGroup>(dialog, "ScanTabPanel_ScanModeRadioBtnGrp");
            try
            {
                // Apply keeps the dialog open, so the same group can be switched twice. Index 2 is
                // expected to reach the device as SCAN_MODE_BACKGROUND_SEARCH_DISABLED and index 0
                // as SCAN_MODE_BACKGROUND_SEARCH_ENABLED.
                Click(modes.Controls[2]);
                Click(Find<Control>(dialog, "PreferencesPanel_ApplyPushBtn"));
                // The mode is read back through the service publisher, not from the dialog, so the
                // check covers the whole path to the device.
                Assert.Equal(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_DISABLED, DeviceSearchMode());

                Click(modes.Controls[0]);
                Click(Find<Control>(dialog, "PreferencesPanel_ApplyPushBtn"));
                Assert.Equal(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED, DeviceSearchMode());
            }
            finally
            {
                dialog.Close();
                // Background scanning is left enabled, whatever the test did.
                ScanModeHandler.Singleton.SetScanMode(ScanModeEnum.BackgroundScanningEnabled);
            }
        }

        [Fact]
        public void GeneralTabTrayIconChoiceIsSavedAndApplied()
        {
            // The current value is read first, so the checkbox click flips it from either starting
            // state.
            bool shown = CurrentUserSettings.GetShowTrayIconSetting();
            PreferencesDialog dialog = Open(new PreferencesDialog());
            try
            {
                Click(Find<Control>(dialog, "GeneralTabPanel_ShowSystemTrayIconChkBox"));
                Click(Find<Control>(dialog, "PreferencesPanel_OkPushBtn"));

                Assert.Equal(!shown, CurrentUserSettings.GetShowTrayIconSetting());
                // Besides the stored setting, the tray icon's own Visible flag has to follow at
                // once after OK.
                Assert.Equal(!shown, Dashboard.TheTaskTray.TaskTrayNotifyIcon.Visible);
            }
            finally
            {
                // Only the stored setting is put back.
                CurrentUserSettings.SetShowTrayIconSetting(shown);
            }
        }

        [Fact]
        public void DeactivateNetworkRemovesTheChosenProfile()
        {
            AdvancedDialog dialog = Open(new AdvancedDialog());
            // Index 3 is the tab with the list of activated networks.
            Find<TabControl>(dialog, "AdvancedPanel_TabControl").SelectedIndex = 3;
            ListBox list = Find<ListBox>(dialog, "DeactivateNetworkPanel_ActivatedNetworksListBox");
            try
            {
                // The test starts from exactly one profile, Home Net, shown as a single list
                // entry.
                Assert.Equal(new[] { "Home Net" }, ProfileNames());
                Assert.Single(list.Items);

                Click(Find<Control>(dialog, "DeactivateNetworkPanel_DeactivateBtn"));

                // Deactivating raises one message box, which the timer answers Yes. After that,
                // both the device's profile list and the dialog's list are empty.
                Assert.Single(_messages);
                Assert.Empty(ProfileNames());
                Assert.Empty(list.Items);
            }
            finally
            {
                dialog.Close();
                MiscHandler.Singleton.ResetToFactorySettings();
            }
        }

        [Fact]
        public void DeviceResetReachesTheDeviceAndReportsSuccess()
        {
            AdvancedDialog dialog = Open(new AdvancedDialog());
            // Index 2 is the device reset tab.
            Find<TabControl>(dialog, "AdvancedPanel_TabControl").SelectedIndex = 2;
            try
            {
                Click(Find<Control>(dialog, "DeviceResetTabPanel_ResetPushBtn"));
                // The result arrives as a message box some time after the click, so the test waits
                // until the timer has answered it.
                WaitUntil(() => _messages.Count > 0);

                // Exactly one box is expected, carrying the success text from the dialog's string
                // table.
                Assert.Equal(new[] { AdvancedDlgStringHelper.GetString("DeviceResetTabPanel_ResetWiMAXDeviceSucceded") }, _messages);
                Assert.True(((CustomButtonPush)Find<Control>(dialog, "AdvancedPanel_ClosePushBtn")).BtnEnabled);
            }
            finally
            {
                dialog.Close();
            }
        }

        [Fact]
        public void ResetToFactoryDefaultsTurnsTheRadioOffResetsAndReportsSuccess()
        {
            AdvancedDialog dialog = Open(new AdvancedDialog());
            // Index 1 is the troubleshooting tab.
            Find<TabControl>(dialog, "AdvancedPanel_TabControl").SelectedIndex = 1;
            CustomButtonPush close = (CustomButtonPush)Find<Control>(dialog, "AdvancedPanel_ClosePushBtn");
            try
            {
                Click(Find<Control>(dialog, "TroubleshootingTabPanel_ResetToFactoryDefaultsPushBtn"));
                // Right after the click, while the reset runs, the close button is disabled.
                Assert.False(close.BtnEnabled);
                // Two boxes are expected. The timer answers the first with Yes; the second carries
                // the result.
                WaitUntil(() => _messages.Count == 2);

                Assert.Equal(AdvancedDlgStringHelper.GetString("TroubleshootingTabPanel_ResetToFactoryDefaultsSucceded"), _messages[1]);
                Assert.True(close.BtnEnabled);
                // The reset leaves the radio off, so finally turns it back on and waits until it
                // is on and nothing is blocked.
                Assert.False(AdapterHandler.TheAdapter.RadioIsOn());
            }
            finally
            {
                dialog.Close();
                // The reset removed the fixture's settings, the balloons' among them.
                CurrentUserSettings.SetShowTaskTrayNotifications(false);
                AdapterHandler.Singleton.SetRadioState(true);
                WaitUntil(() => AdapterHandler.TheAdapter.RadioIsOn() && !ApplicationState.Singleton.BlockedForAny);
            }
        }

        [Fact]
        public void NetworkStatisticsShowTheConnectedNetwork()
        {
            // The connection is made through NetworkHandler, not through the dialog, after a scan
            // that lists two networks.
            Assert.Equal(0, NetworkHandler.Singleton.StartWideScan());
            WaitUntil(() => !ApplicationState.Singleton.BlockedForScan && NetworkHandler.AvailableNetworks.Count == 2);
            // The Home Net entry is looked up by name; First throws if the scan did not list it.
            Assert.Equal(0, NetworkHandler.Singleton.ConnectNetwork(NetworkHandler.AvailableNetworks.First(n => n.WmxNetwork.NSPName == "Home Net").WmxNetwork));
            WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 1 && !ApplicationState.Singleton.BlockedForConnect);
            // No tab is selected, as Find searches the controls on every tab page.
            AdvancedDialog dialog = Open(new AdvancedDialog());
            try
            {
                // The connected network is also the source of the expected CINR text.
                WiMAXNetwork network = NetworkHandler.ConnectedNetworks[0].WmxNetwork;
                string bytesReceived = Find<Control>(dialog, "NetworkStatisticsTabPanel_BytesReceivedValueLbl").Text;

                Assert.Equal("Home Net", Find<Control>(dialog, "NetworkStatisticsTabPanel_NameValueLbl").Text);
                Assert.Equal(WiMAXDisplayService.Singleton.GetCINRDisplayText(network.CINR), Find<Control>(dialog, "NetworkStatisticsTabPanel_CINRValueLbl").Text);
                // The received-bytes label has to hold a value, neither of the two placeholder
                // texts.
                Assert.NotEqual(AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected"), bytesReceived);
                Assert.NotEqual(AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable"), bytesReceived);
            }
            finally
            {
                dialog.Close();
                // Disconnects the first connected network and waits until none remains, for the
                // tests that follow.
                NetworkHandler.Singleton.DisconnectNetwork(NetworkHandler.ConnectedNetworks[0].WmxNetwork);
                WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 0 && !ApplicationState.Singleton.BlockedForAny);
            }
        }

        private static T Open<T>(T dialog) where T : Form
        {
            // Show returns at once; DoEvents then processes the messages queued by showing before
            // any control is searched or clicked.
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        private static T Find<T>(Control owner, string name) where T : Control
        {
            // Controls.Find with true searches every nested child, including controls on
            // unselected tab pages. The first match is taken. A missing name throws
            // IndexOutOfRangeException, and a wrong type throws InvalidCastException.
            return (T)owner.Controls.Find(name, true)[0];
        }

        private static void Click(Control control)
        {
            // A single left-button press at (5, 5) inside the control, with no wheel movement.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            // The protected handlers are reached by reflection. Invoking Control's MethodInfo on a
            // derived control calls its override, so custom controls react as to a real press and
            // release.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static WIMAX_API_SCAN_MODE DeviceSearchMode()
        {
            // Filled by GetScanMode, which returns 0 on success.
            WIMAX_API_SCAN_MODE mode = 0;
            Assert.Equal(0, WiMAXSP.Singleton.GetScanMode(ref mode));
            return mode;
        }

        private static string[] ProfileNames()
        {
            List<WIMAX_API_PROFILE_INFO> profiles = null;
            // The list is filled by reference, and 0 means success; only the names are kept.
            Assert.Equal(0, APDOHandler.Singleton.GetProfileList(ref profiles));
            return profiles.Select(p => p.profileName).ToArray();
        }

        /// <summary>
        /// Waits with the message loop running, as the UI events reach the windows through it.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            // Sets a 15-second deadline. The condition is checked before any pumping, so a
            // condition that already holds returns at once.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                // Pumps the UI messages, which also runs the answering timer, then sleeps 20 ms
                // between checks.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
