/*
 * Drives the main window only through its buttons, its network list and its tray icon.
 * WithSearchedDashboard writes a two-network file, points WIMAX_NETWORKS_FILE at it, starts and
 * shows the program, clicks Search and waits until both networks are listed. It then hands the
 * window, a recursive finder and the list to the test body, and afterwards closes the window and
 * restores the variable and the file. One test connects to a chosen network, opens its details and
 * disconnects; the other cancels a connect while it runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppFramework;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.Dashboard;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    /// <summary>
    /// The fixture keeps robust connect to one retry, as the business tier's tests need it
    /// whichever class starts the tier first.
    /// </summary>
    public class DashboardTests : IClassFixture<BizTierFixture>
    {
        private static void Click(Control control)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the window's message loop until the condition holds.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            // Stopwatch measures elapsed time independently of changes to the clock and gives the
            // same 15-second limit.
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Starts the program's main window against its own networks file, searches from it and
        /// hands the window and its controls to the test.
        /// </summary>
        private static void WithSearchedDashboard(Action<Dashboard, Func<string, Control>, ListBox> test)
        {
            string file = Path.GetTempFileName();
            string previousFile = Environment.GetEnvironmentVariable("WIMAX_NETWORKS_FILE");
            File.WriteAllText(file, "7001;Harbour Net;40;160;yes\n7002;Hilltop;25;100;no\n");
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", file);
            Dashboard dashboard = Program.Start();
            try
            {
                dashboard.Show();
                // A local finder over every nested control of the window; it throws if the name is
                // absent.
                Control Find(string name) { return dashboard.Controls.Find(name, true)[0]; }
                ListBox networkList = (ListBox)Find("NetworkListPanel_NetworkListBox");

                // Search is clicked only once its button is enabled. The list is then awaited
                // until it holds the file's two rows.
                WaitUntil(() => Find("ConnectionPanel_SearchBtn").Enabled);
                Click(Find("ConnectionPanel_SearchBtn"));
                WaitUntil(() => networkList.Items.Count == 2);
                // The body runs inside try, so the window is closed and the environment put back
                // even when an assertion fails.
                test(dashboard, Find, networkList);
            }
            finally
            {
                dashboard.Close();
                Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", previousFile);
                File.Delete(file);
            }
        }

        [Fact]
        public void StartSearchConnectAndDisconnectFromTheMainWindow()
        {
            WithSearchedDashboard((dashboard, Find, networkList) =>
            {
                Control networkLabel = Find("ConnectionPanel_NetworkLbl");
                // The list items are NetworkDisplayItem objects. Hilltop, the second row of the
                // file, is selected by name before the list's Connect button is clicked.
                foreach (Common.NetworkDisplayItem item in networkList.Items)
                {
                    if (item.NetworkName == "Hilltop")
                    {
                        networkList.SelectedItem = item;
                    }
                }
                Click(Find("NetworkListPanel_ConnectBtn"));
                NotifyIcon tray = Dashboard.TheTaskTray.TaskTrayNotifyIcon;
                // Waits until the label, the tray tooltip and the tray balloon all name Hilltop.
                WaitUntil(() => networkLabel.Text == "Hilltop" && tray.Text.Contains("Hilltop") && tray.BalloonTipText.Contains("Hilltop"));
                // Kept to tell the later disconnect balloon apart from this one, since both name
                // the network.
                string connectedBalloon = tray.BalloonTipText;
                // The service polls this machine's address for the connected adapter.
                WaitUntil(() => ApplicationState.Singleton.IPAddressState == Common.IPAddressStateEnum.Valid
                    && tray.Text == ConnectionPanel.ConnectedItem().ConnectedTaskTrayTooltip);

                // Details opens the DetailsDialog singleton, whose first detail row holds the
                // network name. It is disposed so that no dialog stays open.
                Click(Find("ConnectionPanel_DetailsBtn"));
                Assert.True(DetailsDialog.Singleton.Visible);
                Assert.Equal("Hilltop", DetailsDialog.Singleton.NDIToDisplay.Details[0].Value);
                DetailsDialog.Singleton.Dispose();

                Click(Find("ConnectionPanel_DisconnectBtn"));
                // After Disconnect the label is empty and the tooltip no longer names Hilltop. A
                // new balloon that still names it has replaced the connected one.
                WaitUntil(() => networkLabel.Text == "" && !tray.Text.Contains("Hilltop")
                    && tray.BalloonTipText != connectedBalloon && tray.BalloonTipText.Contains("Hilltop"));
            });
        }

        [Fact]
        public void ConnectThenCancelWhileConnectingFromTheMainWindow()
        {
            WithSearchedDashboard((dashboard, Find, networkList) =>
            {
                Control status = Find("ConnectionPanel_StatusLbl");
                // No network is selected here. The first click starts a connect, and the status
                // label then shows the connecting text.
                Click(Find("ConnectionPanel_ConnectBtn"));
                WaitUntil(() => status.Text == DashboardStringHelper.GetString("ConnectionPanel_Connecting"));
                // A second click on the same button while the connect is running cancels it.
                Click(Find("ConnectionPanel_ConnectBtn"));

                // Past the time the connect would have taken, it stays stopped.
                Stopwatch watch = Stopwatch.StartNew();
                // Only after the wait are the absence of any connection, the not-connected status
                // and a pressable Connect button checked.
                WaitUntil(() => watch.Elapsed > TimeSpan.FromSeconds(4) && !ApplicationState.Singleton.BlockedForAny);
                Assert.Empty(NetworkHandler.ConnectedNetworks);
                Assert.Equal(DashboardStringHelper.GetString("ConnectionPanel_NotConnected"), status.Text);
                Assert.True(((CustomButtonPush)Find("ConnectionPanel_ConnectBtn")).BtnEnabled);
            });
        }
    }
}
