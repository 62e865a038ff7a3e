using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.ServicePublisher;
using Microsoft.Win32;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    /// <summary>
    /// Starts the business tier as the program does (the tier hears the service events, then the
    /// stack is opened) against the device stand-in, with a networks file of its own.
    /// </summary>
    public class BizTierFixture : IDisposable
    {
        private const string WiMAXKey = "SOFTWARE\\Intel\\Wireless\\WiMAX";
        private readonly string _previousFile = Environment.GetEnvironmentVariable("WIMAX_NETWORKS_FILE");
        private readonly string _file = Path.Combine(Path.GetTempPath(), "wimax-biztier-networks-" + Guid.NewGuid() + ".txt");

        public BizTierFixture()
        {
            File.WriteAllText(_file, "5001;Home Net;45;170;yes\n5002;Other Net;20;90;no\n");
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _file);
            // Robust connect makes one retry (the setting is read once, when RobustConnect is first used).
            Registry.CurrentUser.CreateSubKey(WiMAXKey).SetValue("RobustConnectMaxAttempts", 1, RegistryValueKind.DWord);
            // No tray balloons: Mono shows each in a window of its own that outlives the test.
            Registry.CurrentUser.CreateSubKey(WiMAXKey).SetValue("ShowTaskTrayNotifications", 0, RegistryValueKind.DWord);

            SPEventsHandler.Singleton.RegisterForEvents();
            MediaHandler.Singleton.InitializeStack();
        }

        public void Dispose()
        {
            Registry.CurrentUser.CreateSubKey(WiMAXKey).DeleteValue("RobustConnectMaxAttempts", false);
            Registry.CurrentUser.CreateSubKey(WiMAXKey).DeleteValue("ShowTaskTrayNotifications", false);
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _previousFile);
            File.Delete(_file);
        }
    }

    /// <summary>
    /// The handlers are singletons over one simulated device: each test starts and ends with the
    /// radio on and nothing connected.
    /// </summary>
    public class BizTierTests : IClassFixture<BizTierFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        public BizTierTests(BizTierFixture fixture)
        {
            WaitUntil(() => MediaHandler.TheMedia.WiMAXIsReady && AdapterHandler.TheAdapter.RadioIsOn());
            ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
        }

        [Fact]
        public void WideScanThenConnectAndDisconnect()
        {
            NetworkDisplayItem home = WideScan();

            bool connectedRaised = false;
            Eventing.RegisterForUIEvent(delegate { connectedRaised = true; }, this, "WiMAXSP.OnConnected");
            Assert.Equal(0, NetworkHandler.Singleton.ConnectNetwork(home.WmxNetwork));
            WaitUntil(() => connectedRaised && NetworkHandler.ConnectedNetworks[0].WmxNetwork.NSPName == "Home Net" && !ApplicationState.Singleton.BlockedForAny);
            Eventing.DeRegisterAllUIEvents(this);

            // Manual chosen while connected stands through a later refresh of the tier's data.
            ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
            MediaHandler.Singleton.RefreshData();
            Assert.Equal(ConnectModeEnum.Manual, ConnectModeHandler.ConnectMode);

            Disconnect();
        }

        [Fact]
        public void RadioOffThenOnThroughAdapterHandler()
        {
            WideScan();
            Assert.Equal(0, AdapterHandler.Singleton.SetRadioState(false));
            WaitUntil(() => !AdapterHandler.TheAdapter.RadioIsOn() && NetworkHandler.AvailableNetworks.Count == 0);

            Assert.Equal(0, AdapterHandler.Singleton.SetRadioState(true));
            WaitUntil(() => AdapterHandler.TheAdapter.RadioIsOn() && !ApplicationState.Singleton.BlockedForRadioSwitch);
        }

        [Fact]
        public void AutomaticModeConnectsToThePreferredActivatedNetworkByItself()
        {
            // The device's preferred profile comes from this test's own networks file, so that no
            // other test connects by itself.
            string sharedFile = Environment.GetEnvironmentVariable("WIMAX_NETWORKS_FILE");
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "5001;Home Net;45;170;preferred\n5002;Other Net;20;90;no\n");
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", file);
            ScanModeEnum previousScanMode = ScanModeHandler.ScanMode;
            ScanModeHandler.ScanMode = ScanModeEnum.BackgroundScanningEnabled;
            try
            {
                WideScan();
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Automatic;
                WaitUntil(() => NetworkHandler.ConnectedNetworks[0].WmxNetwork.NSPName == "Home Net" && !ApplicationState.Singleton.BlockedForConnect);
                Disconnect();
            }
            finally
            {
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
                ScanModeHandler.ScanMode = previousScanMode;
                Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", sharedFile);
                File.Delete(file);
            }
            WideScan();
        }

        [Fact]
        public void ConnectOutOfRangeIsRetriedOnceThenItsErrorReleasesTheConnectBlock()
        {
            List<object[]> errors = new List<object[]>();
            Eventing.RegisterForSPEvent(delegate(object s, object[] a) { lock (errors) errors.Add(a); }, this, "WiMAXSP.OnAsyncError");

            Assert.Equal(0, NetworkHandler.Singleton.ConnectNetwork(new WiMAXNetwork { NSPName = "Far Net", NSPId = 9001 }));
            WaitUntil(() => { lock (errors) return errors.Count == 2; });
            WaitUntil(() => !ApplicationState.Singleton.BlockedForAny);
            Assert.Equal(new object[] { (int)ServicePublisherErrorCode.ServicePublisherErrorCode_OperationFailed, OperationThatFailed.Connect }, errors[1]);
            Assert.Empty(NetworkHandler.ConnectedNetworks);
        }

        private static NetworkDisplayItem WideScan()
        {
            NetworkDisplayItem home = null;
            Assert.Equal(0, NetworkHandler.Singleton.StartWideScan());
            WaitUntil(() => !ApplicationState.Singleton.BlockedForScan
                && (home = NetworkHandler.AvailableNetworks.FirstOrDefault(n => n.WmxNetwork.NSPName == "Home Net")) != null
                && NetworkHandler.AvailableNetworks.Count == 2);
            return home;
        }

        private static void Disconnect()
        {
            WiMAXNetwork connected = null;
            WaitUntil(() => (connected = NetworkHandler.ConnectedNetworks[0].WmxNetwork) != null);
            Assert.Equal(0, NetworkHandler.Singleton.DisconnectNetwork(connected));
            WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 0 && !ApplicationState.Singleton.BlockedForDisconnect);
            Assert.Equal(ConnectModeEnum.Manual, ConnectModeHandler.ConnectMode);
        }

        /// <summary>
        /// The lists are read while the tier rebuilds them from its event thread, so a read that
        /// meets a change, or finds a list emptied for the rebuild, is tried again.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now + Timeout;
            while (true)
            {
                try
                {
                    if (condition())
                    {
                        return;
                    }
                }
                catch (InvalidOperationException)
                {
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }
    }
}
