/*
 * Calls the native WiMAX SDK through the interop wrappers, with a networks file written for each
 * test. The constructor empties the shared event queue, writes the file and points
 * WIMAX_NETWORKS_FILE at it, opens the API and the device, subscribes three callbacks and turns
 * the radio on, then waits for the Ready status. Dispose undoes these steps in reverse. The
 * callbacks add text lines to a static queue, and Expect takes them in order, so each test states
 * the callback sequence it expects.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    /// <summary>
    /// Drives the device SDK stand-in (stubs/iWmxSDK.c, libiWmxSDK.so) through the SDK interop
    /// part's own wrappers, with a networks file written by the test.
    /// </summary>
    public class SdkStandInTests : IDisposable
    {
        /// <summary>
        /// The longest wait for any single callback in Expect.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        // The callbacks come from the stand-in's own thread. The delegates are static so that
        // they stay alive for as long as native code may call them.
        private static readonly BlockingCollection<string> Events = new BlockingCollection<string>();
        /// <summary>
        /// Each callback turns its enum value into its name text, such as "status
        /// WIMAX_API_DEVICE_STATUS_Ready", which is the form Expect compares.
        /// </summary>
        private static readonly IndDeviceStatusUpdate StatusCB = (ref WIMAX_API_DEVICE_ID id, WIMAX_API_DEVICE_STATUS status, WIMAX_API_STATUS_REASON reason, WIMAX_API_CONNECTION_PROGRESS_INFO progress) => Events.Add("status " + status);
        private static readonly IndConnectToNetwork ConnectCB = (ref WIMAX_API_DEVICE_ID id, WIMAX_API_NETWORK_CONNECTION_RESP response) => Events.Add("connect " + response);
        /// <summary>
        /// The native side passes an entry array and its count. The names are read from it while
        /// the callback runs and joined with commas.
        /// </summary>
        private static readonly IndNetworkSearchWideScanEx WideScanCB = (ref WIMAX_API_DEVICE_ID id, IntPtr list, uint count) =>
            Events.Add("wide scan " + string.Join(",", Enumerable.Range(0, (int)count).Select(i => NSPName(list, i))));

        private readonly string _previousFile = Environment.GetEnvironmentVariable("WIMAX_NETWORKS_FILE");
        /// <summary>
        /// A GUID in the name keeps each test's file separate.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "wimax-networks-" + Guid.NewGuid() + ".txt");
        /// <summary>
        /// Filled by WiMaxAPIOpen and then passed by reference to every later call.
        /// </summary>
        private WIMAX_API_DEVICE_ID _id;

        public SdkStandInTests()
        {
            string stale;
            // The queue is static, so events from an earlier test may still be waiting; they are
            // dropped so that Expect sees only this test's callbacks.
            while (Events.TryTake(out stale))
            {
            }

            // Only the two data rows become networks, as the scan test shows. The second name
            // contains a non-ASCII letter, which the assertions expect back unchanged.
            File.WriteAllText(_file, "# test networks\n3001;Test Net;40;150;yes\n3002;Café Net;20;80;no\n");
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _file);

            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.WiMaxAPIOpen(ref _id));
            // The device is opened after the API.
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.WiMaxDeviceOpen(ref _id));

            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Callbacks.SubscribeDeviceStatusChange(ref _id, StatusCB));
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Callbacks.SubscribeConnectToNetwork(ref _id, ConnectCB));
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Callbacks.SubscribeNetworkSearchWideScanEx(ref _id, WideScanCB));
            // A Ready status callback confirms that the radio is on.
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.CmdControlPowerManagement(ref _id, WIMAX_API_RF_STATE.WIMAX_API_RF_ON));
            Expect("status WIMAX_API_DEVICE_STATUS_Ready");
        }

        public void Dispose()
        {
            // Return values are ignored here, so every cleanup step runs even when there is no
            // connection or a call fails.
            wmxSDK_Functions.CmdDisconnectFromNetwork(ref _id);
            wmxSDK_Callbacks.UnsubscribeDeviceStatusChange(ref _id);
            wmxSDK_Callbacks.UnsubscribeConnectToNetwork(ref _id);
            wmxSDK_Callbacks.UnsubscribeNetworkSearchWideScanEx(ref _id);
            wmxSDK_Functions.WiMaxDeviceClose(ref _id);
            wmxSDK_Functions.WiMaxAPIClose(ref _id);
            Environment.SetEnvironmentVariable("WIMAX_NETWORKS_FILE", _previousFile);
            File.Delete(_file);
        }

        [Fact]
        public void WideScanFindsTheFilesNetworksAndConnectSucceeds()
        {
            List<WIMAX_API_HW_DEVICE_ID> devices = null;
            // Exactly one device is listed.
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.GetListDevice(ref _id, ref devices));
            Assert.Single(devices);

            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.CmdNetworkSearchWideScan(ref _id));
            // The scan reports Scanning, then both names in file order, then Ready.
            Expect("status WIMAX_API_DEVICE_STATUS_Scanning", "wide scan Test Net,Café Net", "status WIMAX_API_DEVICE_STATUS_Ready");

            List<WIMAX_API_NSP_INFO_EX> networks = null;
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.GetNetworkListEx(ref _id, ref networks));
            Assert.Equal(new[] { "Test Net", "Café Net" }, networks.Select(n => n.NSPName));
            Assert.Equal(new[] { 3001u, 3002u }, networks.Select(n => n.NSPId));
            // The first network, marked yes in the file, has a profile whose low 24 bits equal its
            // NSP id 3001. The second has profile id 0.
            uint profileId = networks[0].Profile.profileId;
            Assert.Equal(3001u, profileId & 0x00FFFFFF);
            Assert.Equal(0u, networks[1].Profile.profileId);

            // Connects by profile id with empty strings. The connect callback reports success, and
            // the status ends at Data_Connected.
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.CmdConnectToNetwork(ref _id, "", profileId, ""));
            Expect("status WIMAX_API_DEVICE_STATUS_Connecting", "connect WIMAX_API_CONNECTION_SUCCESS", "status WIMAX_API_DEVICE_STATUS_Data_Connected");

            WIMAX_API_CONNECTED_NSP_INFO_EX connected = new WIMAX_API_CONNECTED_NSP_INFO_EX();
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.GetConnectedNSPEx(ref _id, ref connected));
            Assert.Equal("Test Net", connected.NSPName);
            // The connected entry names Test Net and reports it as activated.
            Assert.True(connected.activated);

            // A short pause comes before the statistics read, which has to show received bytes.
            Thread.Sleep(100);
            WIMAX_API_CONNECTION_STAT stat = new WIMAX_API_CONNECTION_STAT();
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.GetStatistics(ref _id, ref stat));
            Assert.True(stat.totalRxByte > 0);
        }

        [Fact]
        public void ConnectToNetworkNotInTheFileFails()
        {
            // The command call itself succeeds. The failure for a name absent from the file
            // arrives through the connect callback, and the device returns to Ready.
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_SUCCESS, wmxSDK_Functions.CmdConnectToNetwork(ref _id, "Nowhere Net", 0, ""));
            Expect("connect WIMAX_API_CONNECTION_FAILURE", "status WIMAX_API_DEVICE_STATUS_Ready");

            WIMAX_API_CONNECTED_NSP_INFO_EX connected = new WIMAX_API_CONNECTED_NSP_INFO_EX();
            // With no connection, GetConnectedNSPEx returns WIMAX_API_RET_FAILED.
            Assert.Equal(WIMAX_API_RET.WIMAX_API_RET_FAILED, wmxSDK_Functions.GetConnectedNSPEx(ref _id, ref connected));
        }

        private static string NSPName(IntPtr list, int i)
        {
            // Entry i lies i struct sizes past the start: with size s, entry 1 starts at list + s.
            // ToInt64 keeps the whole address in 64-bit processes.
            IntPtr entry = new IntPtr(list.ToInt64() + i * Marshal.SizeOf(typeof(WIMAX_API_NSP_INFO_EX_INTERNAL)));
            WIMAX_API_NSP_INFO_EX_INTERNAL nsp = (WIMAX_API_NSP_INFO_EX_INTERNAL)Marshal.PtrToStructure(entry, typeof(WIMAX_API_NSP_INFO_EX_INTERNAL));
            // The struct holds the name as bytes, which the interop helper converts to a string.
            return wmxSDK_Functions.GetStringFromByteArray(nsp.NSPName);
        }

        /// <summary>
        /// Waits for each expected callback in turn, skipping any others in between.
        /// </summary>
        private static void Expect(params string[] expected)
        {
            // Records every item taken, matching or not, for the timeout message.
            List<string> seen = new List<string>();
            foreach (string e in expected)
            {
                string item;
                do
                {
                    // Events before the expected one are taken and dropped. For example, expecting
                    // A then B from a queue holding X, A, Y, B skips X and Y. Each take waits up
                    // to Timeout; after that the assertion fails and lists what was seen.
                    Assert.True(Events.TryTake(out item, Timeout), "Timed out waiting for \"" + e + "\"; got: " + string.Join("; ", seen));
                    seen.Add(item);
                }
                while (item != e);
            }
        }
    }
}
