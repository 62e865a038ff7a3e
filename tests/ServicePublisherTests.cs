/*
 * Tests drive the WiMAXSP singleton through scanning, connecting, disconnecting, an asynchronous
 * connect error and radio switching. A class fixture writes a temporary networks file and points
 * WIMAX_NETWORKS_FILE at it. It then subscribes to the service events, feeding one blocking queue,
 * and only then initializes the stack. Each test drains that queue in its constructor, calls an
 * operation, and uses Expect to wait for the resulting events in order. The singleton and the
 * queue are shared by every test in the class.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.ServicePublisher;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    /// <summary>
    /// Opens the stack of the one WiMAXSP against the device stand-in, with a networks file of its
    /// own, and records the service events that WiMAXSP raises.
    /// </summary>
    public class ServicePublisherFixture : IDisposable
    {
        /// <summary>
        /// Each name serves both as the subscription key and as the tag stored with its queued
        /// arguments.
        /// </summary>
        private static readonly string[] EventNames =
        {
            "WiMAXSP.OnWideScanStart", "WiMAXSP.OnScanComplete", "WiMAXSP.OnConnectStart", "WiMAXSP.OnConnectComplete",
            "WiMAXSP.OnAsyncError", "WiMAXSP.OnDisconnectStart", "WiMAXSP.OnDisconnectComplete",
            "WiMAXSP.OnRadioOffStart", "WiMAXSP.OnRadioOffComplete", "WiMAXSP.OnRadioOnStart", "WiMAXSP.OnRadioOnComplete"
        };

        /// <summary>
        /// Callbacks add to this queue, and the test thread takes from it with a timeout, so a
        /// missing event fails instead of hanging.
        /// </summary>
        public readonly BlockingCollection<KeyValuePair<string, object[]>> Events = new BlockingCollection<KeyValuePair<string, object[]>>();
        public readonly int InitializeResult;
        /// <summary>
        /// Captured before the constructor overwrites the variable, so Dispose can put it back;
        /// when it was unset, the null restores it as unset.
        /// </summary>
        private readonly string _previousFile = Environment.GetEnvironmentVariable("WIMAX_NETWORKS_FILE");
        /// <summary>
        /// The Guid keeps concurrent or leftover runs from sharing a file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "wimax-sp-networks-" + Guid.NewGuid() + ".txt");

        public ServicePublisherFixture()
        {
            // The scan test expects these two names in this order, with the last field read back
            // as Activated true for yes and false for no.
            File.WriteAllText(_file, "4001;Home Net;45;170;yes\n4002;Other Net;20;90;no\n");
            // Must precede InitializeStack so the stack loads this file.
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _file);
            foreach (string name in EventNames)
            {
                // Each callback captures its own copy, so it tags events with the name it was
                // registered under.
                string eventName = name;
                Eventing.RegisterForSPEvent(delegate(object sender, object[] args)
                {
                    Events.Add(new KeyValuePair<string, object[]>(eventName, args));
                }, this, eventName);
            }
            // Runs after every handler is registered so no early event is lost; the result is
            // stored for a test to assert rather than failing fixture creation.
            InitializeResult = WiMAXSP.Singleton.InitializeStack();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _previousFile);
            File.Delete(_file);
        }
    }

    public class ServicePublisherTests : IClassFixture<ServicePublisherFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        private readonly ServicePublisherFixture _fixture;
        private readonly WiMAXSP _sp = WiMAXSP.Singleton;

        public ServicePublisherTests(ServicePublisherFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new instance per test, so this removes events left by earlier tests
            // before this one waits on its own.
            KeyValuePair<string, object[]> stale;
            while (_fixture.Events.TryTake(out stale))
            {
            }
        }

        [Fact]
        public void StackInitializesAndIsReady()
        {
            Assert.Equal(0, _fixture.InitializeResult);
            Assert.True(_sp.IsSDKReady);
            Assert.True(_sp.IsPrimaryCU);
        }

        [Fact]
        public void WideScanRaisesStartAndCompleteAndListsTheFilesNetworks()
        {
            Assert.Equal(0, _sp.StartWideScan());
            Expect("WiMAXSP.OnWideScanStart", "WiMAXSP.OnScanComplete");

            List<WiMAXNetwork> networks = new List<WiMAXNetwork>();
            Assert.Equal(0, _sp.GetNetworkList(ref networks));
            Assert.Equal(new[] { "Home Net", "Other Net" }, networks.Select(n => n.NSPName));
            Assert.Equal(new[] { true, false }, networks.Select(n => n.Activated));
        }

        [Fact]
        public void ConnectRaisesStartThenCompleteAndDisconnectCompletes()
        {
            Assert.Equal(0, _sp.Connect(new WiMAXNetwork { NSPName = "Home Net" }));
            // Expect returns arguments in the order of the names given, so index 0 holds
            // OnConnectStart's arguments.
            object[] startArgs = Expect("WiMAXSP.OnConnectStart", "WiMAXSP.OnConnectComplete")[0];
            Assert.Equal(new object[] { true }, startArgs);

            WiMAXNetwork connected = null;
            Assert.Equal(0, _sp.GetConnectedNetwork(ref connected));
            Assert.Equal("Home Net", connected.NSPName);
            Assert.Equal(CONNECTION_STATUS.CONNECTION_STATUS_CONNECTED, connected.Connection.Status);
            Assert.True(connected.Connection.SecurityEnabled && connected.Connection.ServiceFlowsEncrypted);

            // The signal poll, with a network cache that has not seen the connection yet.
            WIMAX_API_DEVICE_STATUS status = WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized;
            // The starting values differ from the expected result, so the assertion shows the call
            // actually wrote status.
            bool changed = true;
            Assert.Equal(0, _sp.CheckForNetworkPropertyChanges(ref status, ref changed));
            Assert.Equal(WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Data_Connected, status);

            Assert.Equal(0, _sp.Disconnect(connected));
            Expect("WiMAXSP.OnDisconnectStart", "WiMAXSP.OnDisconnectComplete");
            // The same variable is passed again; after a disconnect the call sets it to null.
            Assert.Equal(0, _sp.GetConnectedNetwork(ref connected));
            Assert.Null(connected);
        }

        [Fact]
        public void ConnectToNetworkOutOfRangeRaisesAsyncError()
        {
            // Connect still returns 0 here; the failure arrives later through OnAsyncError,
            // carrying the error code as an int and the failed operation.
            Assert.Equal(0, _sp.Connect(new WiMAXNetwork { NSPName = "Nowhere Net" }));
            object[] errorArgs = Expect("WiMAXSP.OnAsyncError")[0];
            Assert.Equal((int)ServicePublisherErrorCode.ServicePublisherErrorCode_OperationFailed, errorArgs[0]);
            Assert.Equal(OperationThatFailed.Connect, errorArgs[1]);
        }

        [Fact]
        public void RadioOffThenOn()
        {
            // These start opposite to what radio-off should report, so each assertion proves a
            // write.
            bool swRadioOn = true, hwRadioOn = false;
            Assert.Equal(0, _sp.SetRadioState(false));
            Expect("WiMAXSP.OnRadioOffStart", "WiMAXSP.OnRadioOffComplete");
            Assert.Equal(0, _sp.GetRadioState(ref swRadioOn, ref hwRadioOn));
            Assert.False(swRadioOn);
            Assert.True(hwRadioOn);

            Assert.Equal(0, _sp.SetRadioState(true));
            Expect("WiMAXSP.OnRadioOnStart", "WiMAXSP.OnRadioOnComplete");
            Assert.Equal(0, _sp.GetRadioState(ref swRadioOn, ref hwRadioOn));
            Assert.True(swRadioOn);
        }

        /// <summary>
        /// Waits for each expected event in turn, skipping any others in between, and returns the
        /// arguments of each.
        /// </summary>
        private List<object[]> Expect(params string[] expected)
        {
            List<object[]> args = new List<object[]>();
            List<string> seen = new List<string>();
            foreach (string name in expected)
            {
                KeyValuePair<string, object[]> item;
                // Non-matching events are consumed and recorded. For example, expecting A then B
                // against a queue of C, A, B skips C, then matches A and B. An event skipped
                // earlier cannot satisfy a later name.
                do
                {
                    // If no event arrives within Timeout, the test fails with the keys seen so
                    // far.
                    Assert.True(_fixture.Events.TryTake(out item, Timeout), "Timed out waiting for " + name + "; got: " + string.Join("; ", seen));
                    seen.Add(item.Key);
                }
                while (item.Key != name);
                args.Add(item.Value);
            }
            return args;
        }
    }
}
