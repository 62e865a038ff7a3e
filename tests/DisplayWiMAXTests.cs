/*
 * Checks the display service's texts and the sort order of the available-networks header, with no
 * device involved. Row builds a NetworkDisplayItem from a name, signal bars and an optional
 * profile id, and FillNetworkDisplayItem completes it with a valid address state. Sorted sorts a
 * copy with a header comparer and returns the names in order. The sort test registers a
 * connected-to profile that one row carries and removes it afterwards.
 */
using System;
using System.Collections.Generic;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;
using Xunit;

namespace Intel.Mobile.WiMAXCU.Tests
{
    public class DisplayWiMAXTests
    {
        /// <summary>
        /// A homeProfileId of 0 gives the network no profile; any other value becomes the profile's
        /// id.
        /// </summary>
        private static NetworkDisplayItem Row(string name, SIGNAL_BARS bars, uint homeProfileId)
        {
            NetworkDisplayItem ndi = new NetworkDisplayItem();
            ndi.WmxNetwork = new WiMAXNetwork();
            ndi.WmxNetwork.NSPName = name;
            ndi.WmxNetwork.SignalBars = bars;
            if (homeProfileId != 0)
            {
                WIMAX_API_PROFILE_INFO info = new WIMAX_API_PROFILE_INFO();
                info.profileId = homeProfileId;
                ndi.WmxNetwork.Profile = new WiMAXProfile();
                ndi.WmxNetwork.Profile.TheProfile = info;
            }
            // The service fills the item through ref, including the name and the details that the
            // tests read.
            WiMAXDisplayService.Singleton.FillNetworkDisplayItem(ref ndi, IPAddressStateEnum.Valid);
            return ndi;
        }

        private static string[] Sorted(List<NetworkDisplayItem> rows, IComparer<NetworkDisplayItem> comparer)
        {
            // Sorting a copy leaves rows in its original order for the next comparer.
            List<NetworkDisplayItem> copy = new List<NetworkDisplayItem>(rows);
            copy.Sort(comparer);
            return copy.ConvertAll(delegate(NetworkDisplayItem n) { return n.NetworkName; }).ToArray();
        }

        [Fact]
        public void AvailableNetworksSortByEachHeaderColumnBothWays()
        {
            const uint homeId = 4242;
            // Registers 4242 as a profile the user has connected to, under the name Bravo; the
            // Bravo row carries that id.
            ProfilesThatUserHasConnectedTo.AddProfile(homeId, "Bravo", "");
            try
            {
                List<NetworkDisplayItem> rows = new List<NetworkDisplayItem>();
                rows.Add(Row("Charlie", SIGNAL_BARS.SIG_BARS_2, 0));
                rows.Add(Row("Alpha", SIGNAL_BARS.SIG_BARS_5_MAX, 0));
                rows.Add(Row("Bravo", SIGNAL_BARS.SIG_BARS_1_MIN, homeId));
                List<ListBoxHeaderData> header = WiMAXDisplayService.Singleton.GetAvailableNetworksListboxHeaderData();

                // Column 0 puts the connected-to Bravo first when ascending and last when
                // descending. The order of the other two rows in that column is not checked.
                Assert.Equal("Bravo", Sorted(rows, header[0].AscendingSortComparer)[0]);
                Assert.Equal("Bravo", Sorted(rows, header[0].DescendingSortComparer)[2]);
                // Column 1 sorts by name.
                Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, Sorted(rows, header[1].AscendingSortComparer));
                Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, Sorted(rows, header[1].DescendingSortComparer));
                // Column 2 sorts by signal. Ascending gives Bravo (SIG_BARS_1_MIN), then Charlie
                // (SIG_BARS_2), then Alpha (SIG_BARS_5_MAX); descending gives the reverse.
                Assert.Equal(new[] { "Bravo", "Charlie", "Alpha" }, Sorted(rows, header[2].AscendingSortComparer));
                Assert.Equal(new[] { "Alpha", "Charlie", "Bravo" }, Sorted(rows, header[2].DescendingSortComparer));
            }
            finally
            {
                // Removed in finally, as the registration is held in static state.
                ProfilesThatUserHasConnectedTo.RemoveProfile(homeId);
            }
        }

        [Fact]
        public void EachSignalBarCountGetsItsText()
        {
            List<string> texts = new List<string>();
            // Enum.GetValues lists the values in ascending numeric order, so the expected texts
            // below follow that order.
            foreach (SIGNAL_BARS bars in Enum.GetValues(typeof(SIGNAL_BARS)))
            {
                texts.Add(WiMAXDisplayService.Singleton.GetSignalDisplayText(bars));
            }
            Assert.Equal(new[] { "None", "Poor", "Fair", "Good", "Very Good", "Excellent" }, texts);
        }

        [Fact]
        public void DetailsRowsGiveTheNetworksNameSignalAndCustomerSupport()
        {
            NetworkDisplayItem ndi = new NetworkDisplayItem();
            ndi.WmxNetwork = new WiMAXNetwork();
            ndi.WmxNetwork.NSPName = "Alpha";
            ndi.WmxNetwork.SignalBars = SIGNAL_BARS.SIG_BARS_4;
            ndi.WmxNetwork.CustomerSupportURL = "support.example";
            // Filled with a valid address state, as Row does.
            WiMAXDisplayService.Singleton.FillNetworkDisplayItem(ref ndi, IPAddressStateEnum.Valid);

            List<string> values = ndi.Details.ConvertAll(delegate(NDIDetail d) { return d.Value; });
            Assert.Equal("Alpha", values[0]);
            Assert.Equal("Very Good", values[1]);
            Assert.Equal("http://support.example", values[values.Count - 1]);
        }

        [Fact]
        public void ConnectedBalloonNamesTheNetworkAndRealmMismatchDisconnectHasItsOwnText()
        {
            WiMAXDisplayService ds = WiMAXDisplayService.Singleton;
            WiMAXNetwork network = new WiMAXNetwork();
            network.NSPName = "Alpha";
            network.Connection.IPv4Address = "10.0.0.5";

            // Both values of the second argument give a text that names the network; with false,
            // the IPv4 address is in it too.
            string connected = ds.GetConnectedBalloonText(network, false);
            Assert.Contains("Alpha", connected);
            Assert.Contains("10.0.0.5", connected);
            Assert.Contains("Alpha", ds.GetConnectedBalloonText(network, true));

            string realmMismatch = ds.GetDisconnectedBecauseOfRealmMismatchBalloonText(network, "realm.example");
            Assert.Contains("Alpha", realmMismatch);
            Assert.Contains("realm.example", realmMismatch);
            // The realm-mismatch text names both the network and the realm, and it differs from
            // the ordinary disconnected text.
            Assert.NotEqual(ds.GetDisconnectedBalloonText(network), realmMismatch);
        }
    }
}
