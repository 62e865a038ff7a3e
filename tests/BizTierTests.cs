using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Microsoft.Win32;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    /// <summary>
    /// Starts the business tier as the program does (the service events first, then the stack)
    /// against the device stand-in, with a networks file of its own.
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
            // One robust connect retry, read once by RobustConnect.
            Registry.CurrentUser.CreateSubKey(WiMAXKey).SetValue("RobustConnectMaxAttempts", 1, RegistryValueKind.DWord);

            SPEventsHandler.Singleton.RegisterForEvents();
            MediaHandler.Singleton.InitializeStack();
            ConnectModeHandler.SetConnectMode(ConnectModeEnum.Manual);
        }

        public void Dispose()
        {
            Registry.CurrentUser.CreateSubKey(WiMAXKey).DeleteValue("RobustConnectMaxAttempts", false);
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _previousFile);
            File.Delete(_file);
        }
    }

    public class BizTierTests : IClassFixture<BizTierFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        public BizTierTests(BizTierFixture fixture)
        {
            WaitUntil(() => MediaHandler.TheMedia.WiMAXIsReady && AdapterHandler.TheAdapter.RadioIsOn());
        }

        [Fact]
        public void WideScanThenConnectAndDisconnect()
        {
            NetworkDisplayItem home = WideScan();
            Assert.Equal(new[] { "Home Net", "Other Net" }, NetworkHandler.AvailableNetworks.Select(n => n.WmxNetwork.NSPName));

            bool connectedRaised = false;
            Eventing.RegisterForUIEvent(delegate { connectedRaised = true; }, this, "WiMAXSP.OnConnected");
            Assert.Equal(0, NetworkHandler.Singleton.ConnectNetwork(home.WmxNetwork));
            WaitUntil(() => connectedRaised && NetworkHandler.ConnectedNetworks.Count == 1 && !ApplicationState.Singleton.BlockedForConnect);
            Eventing.DeRegisterAllUIEvents(this);
            Assert.Equal("Home Net", NetworkHandler.ConnectedNetworks[0].WmxNetwork.NSPName);

            Assert.Equal(0, NetworkHandler.Singleton.DisconnectNetwork(NetworkHandler.ConnectedNetworks[0].WmxNetwork));
            WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 0 && !ApplicationState.Singleton.BlockedForDisconnect);
            Assert.Equal(ConnectModeEnum.Manual, ConnectModeHandler.ConnectMode);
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
            List<WIMAX_API_PROFILE_INFO> activated = null;
            Assert.Equal(0, APDOHandler.Singleton.GetProfileList(ref activated));
            Assert.Equal(0, ProfileHandler.Singleton.SetPreferredProfiles(activated));
            WideScan();

            ConnectModeHandler.ConnectMode = ConnectModeEnum.Automatic;
            WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 1 && !ApplicationState.Singleton.BlockedForConnect);
            Assert.Equal("Home Net", NetworkHandler.ConnectedNetworks[0].WmxNetwork.NSPName);

            Assert.Equal(0, ProfileHandler.Singleton.SetPreferredProfiles(new List<WIMAX_API_PROFILE_INFO>()));
            Assert.Equal(0, NetworkHandler.Singleton.DisconnectNetwork(NetworkHandler.ConnectedNetworks[0].WmxNetwork));
            WaitUntil(() => NetworkHandler.ConnectedNetworks.Count == 0 && !ApplicationState.Singleton.BlockedForDisconnect);
        }

        [Fact]
        public void ConnectOutOfRangeIsRetriedOnceThenReportedAndUnblocked()
        {
            List<object[]> errors = new List<object[]>();
            object owner = new object();
            Eventing.RegisterForSPEvent(delegate(object s, object[] a) { lock (errors) errors.Add(a); }, owner, "WiMAXSP.OnAsyncError");

            Assert.Equal(0, NetworkHandler.Singleton.ConnectNetwork(new WiMAXNetwork { NSPName = "Far Net", NSPId = 9001 }));
            WaitUntil(() => { lock (errors) return errors.Count == 2; });
            WaitUntil(() => !ApplicationState.Singleton.BlockedForAny);
            Assert.Equal(OperationThatFailed.Connect, errors[1][1]);
            Assert.Empty(NetworkHandler.ConnectedNetworks);
        }

        private static NetworkDisplayItem WideScan()
        {
            Assert.Equal(0, NetworkHandler.Singleton.StartWideScan());
            WaitUntil(() => !ApplicationState.Singleton.BlockedForScan && NetworkHandler.AvailableNetworks.Count == 2);
            return NetworkHandler.AvailableNetworks.First(n => n.WmxNetwork.NSPName == "Home Net");
        }

        private static string State()
        {
            return "ready=" + MediaHandler.TheMedia.WiMAXIsReady + " inControl=" + MediaHandler.IntelCUIsInControl
                + " sw=" + AdapterHandler.TheAdapter.SoftwareRadioOn + " hw=" + AdapterHandler.TheAdapter.HardwareRadioOn
                + " spReady=" + Intel.Mobile.WiMAXCU.ServicePublisher.WiMAXSP.Singleton.IsSDKReady
                + " avail=" + NetworkHandler.AvailableNetworks.Count + " conn=" + NetworkHandler.ConnectedNetworks.Count
                + " blockedAny=" + ApplicationState.Singleton.BlockedForAny + " scan=" + ScanModeHandler.ScanMode + " mode=" + ConnectModeHandler.ConnectMode
                + " conB=" + ApplicationState.Singleton.BlockedForConnect + " disB=" + ApplicationState.Singleton.BlockedForDisconnect + " scanB=" + ApplicationState.Singleton.BlockedForScan + " radioB=" + ApplicationState.Singleton.BlockedForRadioSwitch
                + " nets=" + string.Join(",", NetworkHandler.AvailableNetworks.Select(n => n.WmxNetwork.NSPName + "/" + (n.WmxNetwork.Profile == null ? "noprofile" : n.WmxNetwork.Profile.IsPreferredProfile + ":" + n.WmxNetwork.Profile.TheProfile.profileId) + "/" + n.WmxNetwork.Connection.Status + "/" + n.WmxNetwork.Activated))
                + " ex=" + Intel.Mobile.WiMAXCU.ServicePublisher.WiMAXSP.Singleton.LastUnhandledException;
        }

        private static void WaitUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out: " + State());
                Thread.Sleep(20);
            }
        }
    }
}
