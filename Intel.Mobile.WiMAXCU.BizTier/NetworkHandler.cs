/*
 * Keeps three static lists of `NetworkDisplayItem`: available networks, connected networks, and
 * networks found during the current scan. They are built from the SDK network list and guarded by
 * `_syncRoot`. `RefreshData` rebuilds the available and connected lists when forced or when the
 * SDK list differs, and empties them when the SDK is not ready or the radio is off. Scan results
 * arrive through `AddNetworksToOngoingScanResults`. The scan, connect and disconnect wrappers
 * release the matching `ApplicationState` block when the SDK call fails. Networks are treated as
 * the same when their NSP name and NSP id match.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    public sealed class NetworkHandler : BizTierBase 
    {
        private static NetworkHandler _instance = null;
        /// <summary>
        /// A C# lock is re-entrant on the same thread. That is why the helpers can take this lock
        /// again while `RefreshData` or `AddNetworksToOngoingScanResults` already holds it.
        /// </summary>
        private static readonly Object _syncRoot    = new Object();
        private static List<NetworkDisplayItem> _availableNetworksList = null;
        private static List<NetworkDisplayItem> _connectedNetworksList = null;
        private static List<NetworkDisplayItem> _ongoingScanNetworks = null;
        /// <summary>
        /// `_connectedWMXNetwork` and `_connectedNDI` are reused by every `GetConnectedNetwork`
        /// call, so an item returned earlier is overwritten by the next call.
        /// </summary>
        private static WiMAXNetwork _connectedWMXNetwork = null;
        private static NetworkDisplayItem _connectedNDI = null;
        private static object[] _emptyEventArgs = null;
        /// <summary>
        /// Thread-static, so the one-retry guard in `RefreshData` applies separately on each
        /// thread.
        /// </summary>
        [ThreadStatic]
        private static bool _refreshRetryInProgress;

        static NetworkHandler()
        {
            _instance = new NetworkHandler();
            _availableNetworksList = new List<NetworkDisplayItem>();
            _connectedNetworksList = new List<NetworkDisplayItem>();
            _ongoingScanNetworks = new List<NetworkDisplayItem>(); 
            _connectedWMXNetwork = new WiMAXNetwork();
            _connectedNDI = new NetworkDisplayItem();
            _emptyEventArgs = new object[0];
        }

        public static List<NetworkDisplayItem> AvailableNetworks
        {
            get
            {
                // While a scan blocks the application, callers see the networks gathered so far in
                // the current scan instead of the last full list.
                if (ApplicationState.Singleton.BlockedForScan == true) return _ongoingScanNetworks;
                else return _availableNetworksList;
            }
        }

        public static List<NetworkDisplayItem> ConnectedNetworks
        {
            get
            {
                return _connectedNetworksList;
            }
        }

        public static NetworkHandler Singleton
        {
            get 
            {
                return _instance; 
            }
        }

        public int GetConnectedNetwork(ref NetworkDisplayItem ndi)
        {
            int retVal = 0;

            // With one connected network and provisioning under way, the SDK is not queried: `ndi`
            // is set to null and the fixed code is returned.
            if (ConnectedNetworks.Count == 1 && APDOHandler.ProvisioningInProgress == true)
            {
                ndi = null;
                return 57345;
            }

            retVal = _wimaxSP.GetConnectedNetwork(ref _connectedWMXNetwork);
            if (retVal != 0)
            {
                ndi = null;
            }
            else
            {
                // The returned item is the shared `_connectedNDI`, refilled in place rather than
                // newly allocated.
                _connectedNDI.WmxNetwork = _connectedWMXNetwork;
                FillNetworkDisplayItem(_connectedNDI);
                ndi = _connectedNDI;
            }
            return retVal;
        }

        public NetworkDisplayItem GetNetworkForPreferredProfile()
        {
            List<NetworkDisplayItem> networkList = null;
            try
            {
                lock (_syncRoot)
                {
                    if (ApplicationState.Singleton.BlockedForScan == true)
                    {
                        if (_ongoingScanNetworks == null) return null;
                        // The lists are copied while the lock is held, so the search below works
                        // on a stable snapshot.
                        networkList = new List<NetworkDisplayItem>(_ongoingScanNetworks);
                    }                        
                    else
                    {
                        if (_availableNetworksList == null) return null;
                        networkList = new List<NetworkDisplayItem>(_availableNetworksList);
                    }

                    if (ProfileHandler.Singleton.Profiles == null) return null;

                    List<ProfileDisplayItem> profileList = new List<ProfileDisplayItem>(ProfileHandler.Singleton.Profiles);
                    // Profiles form the outer loop, so the result is the first preferred profile
                    // in profile order that matches any network's profile id. If no preferred
                    // profile matches, or if the code throws, the method returns null, and an
                    // exception is also logged.
                    for (int i = 0; i < profileList.Count; i++)
                    {
                        ProfileDisplayItem pdi = profileList[i];
                        for (int j = 0; j < networkList.Count; j++)
                        {
                            NetworkDisplayItem ndi = networkList[j];
                            if (pdi.Preferred == true && pdi.TheProfile.profileId == ndi.WmxNetwork.Profile.TheProfile.profileId)
                            {
                                return ndi;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Warning, this, Logging.GetMessageForException(ex));
            }

            return null;
        }

        public int RefreshData(bool forceRefresh)
        {
            int retVal = 0;
            bool bListChanged = false;

            try
            {
                lock (_syncRoot)
                {
                    if (_wimaxSP.IsSDKReady == true)
                    {
                        // Networks are read only when the SDK is ready and the radio is on; in
                        // every other case the lists are emptied.
                        if (AdapterHandler.TheAdapter.RadioIsOn() == true)
                        {
                            List<WiMAXNetwork> networkList = new List<WiMAXNetwork>();
                            // The lists below are rebuilt from whatever `networkList` holds, even
                            // when `GetNetworkList` returns nonzero; that code is still passed
                            // back to the caller.
                            retVal = _wimaxSP.GetNetworkList(ref networkList);

                            if (forceRefresh == true)
                            {
                                bListChanged = true;
                                UpdateNetworkLists(networkList);
                            }
                            else
                            {
                                bListChanged = HasNetworkListChanged(networkList);
                                if (bListChanged == true)
                                {
                                    UpdateNetworkLists(networkList);
                                }
                            }
                        }
                        else
                        {
                            // The lists are cleared only if something is in them, so
                            // `OnNetworkListChanged` fires once per transition to no networks
                            // rather than on every call.
                            if (_availableNetworksList.Count > 0 || _connectedNetworksList.Count > 0)
                            {
                                bListChanged = true;
                                _availableNetworksList.Clear();
                                _connectedNetworksList.Clear();
                            }
                        }
                    }
                    else
                    {
                        if (_availableNetworksList.Count > 0 || _connectedNetworksList.Count > 0)
                        {
                            bListChanged = true;
                            _availableNetworksList.Clear();
                            _connectedNetworksList.Clear();
                        }
                    }
                }

                if (bListChanged == true)
                {
                    // Raised after the lock is released, so UI handlers run without holding
                    // `_syncRoot`.
                    Eventing.GenerateUIEvent("WiMAXUI.OnNetworkListChanged", this, _emptyEventArgs);
                }
            }
            catch (Exception ex)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Warning, this, Logging.GetMessageForException(ex));
                // On any exception this waits 250 ms and calls itself again once; a failure in
                // that nested call does not retry further.
                if (_refreshRetryInProgress == false)
                {
                    _refreshRetryInProgress = true;
                    try
                    {
                        System.Threading.Thread.Sleep(250);
                        // The nested call's result is discarded; this call returns the `retVal` it
                        // had before the exception, which is 0 if the throw came before
                        // `GetNetworkList` assigned it.
                        RefreshData(forceRefresh);
                    }
                    finally
                    {
                        _refreshRetryInProgress = false;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Refreshes the lists only if they changed, as the service events do.
        /// </summary>
        public int RefreshData()
        {
            return RefreshData(false);
        }

        private void UpdateNetworkLists(List<WiMAXNetwork> wmxNetworkList)
        {
            lock (_syncRoot)
            {
                // Both lists are rebuilt from scratch. A connected network goes into both lists as
                // the same `NetworkDisplayItem` instance, so `AvailableNetworks` always includes
                // connected ones. Each item wraps the result of `Clone` rather than the
                // `WiMAXNetwork` object passed in.
                _connectedNetworksList.Clear();
                _availableNetworksList.Clear();

                int index = 0;
                foreach (WiMAXNetwork network in wmxNetworkList)
                {
                    WiMAXNetwork newNetwork = (WiMAXNetwork)network.Clone();
                    NetworkDisplayItem newNDI = new NetworkDisplayItem();
                    newNDI.WmxNetwork = newNetwork;
                    FillNetworkDisplayItem(newNDI);

                    if (newNetwork.Connection != null && newNetwork.Connection.Status == CONNECTION_STATUS.CONNECTION_STATUS_CONNECTED)
                    {
                        _connectedNetworksList.Add(newNDI);
                        _availableNetworksList.Add(newNDI);
                    }
                    else
                    {
                        _availableNetworksList.Add(newNDI);
                    }
                    index++;
                }
            }
        }

        private bool HasNetworkListChanged(List<WiMAXNetwork> newNetworkList)
        {
            // The count is compared before the lock is taken; a different count reports a change
            // at once.
            if (newNetworkList.Count != _availableNetworksList.Count)
                return true;

            bool found;
            lock (_syncRoot)
            {
                // Each old item must find an entry in the new list that matches on NSP id and
                // name, CINR, RSSI, profile id and name, preferred flag, connection (both null, or
                // both present with equal IPv4 address and status) and signal bars. Any drift in
                // signal values therefore counts as a change. Only old-to-new is checked, so with
                // equal counts, old [A, A] against new [A, B] reports no change.
                foreach (NetworkDisplayItem ndi in _availableNetworksList)
                {
                    found = false;
                    foreach (WiMAXNetwork network in newNetworkList)
                    {
                        if (ndi.WmxNetwork.NSPId == network.NSPId &&
                            ndi.WmxNetwork.NSPName == network.NSPName &&
                            ndi.WmxNetwork.CINR == network.CINR &&
                            ndi.WmxNetwork.RSSI == network.RSSI &&
                            ndi.WmxNetwork.Profile.TheProfile.profileId == network.Profile.TheProfile.profileId &&
                            ndi.WmxNetwork.Profile.TheProfile.profileName == network.Profile.TheProfile.profileName &&
                            ndi.WmxNetwork.Profile.IsPreferredProfile == network.Profile.IsPreferredProfile &&
                            ((ndi.WmxNetwork.Connection == null && network.Connection == null) ||
                             (ndi.WmxNetwork.Connection != null && network.Connection != null &&
                              ndi.WmxNetwork.Connection.IPv4Address == network.Connection.IPv4Address &&
                              ndi.WmxNetwork.Connection.Status == network.Connection.Status)) &&
                            ndi.WmxNetwork.SignalBars == network.SignalBars)
                        {
                            found = true;
                        }
                    }
                    if (!found) return true;
                }
            }

            return false;
        }

        public int FillNetworkDisplayItem(NetworkDisplayItem ndi)
        {
            // The item is passed by `ref` to the display service together with the current IP
            // address state.
            return WiMAXDisplayService.Singleton.FillNetworkDisplayItem(ref ndi, ApplicationState.Singleton.IPAddressState);
        }

        public void AddNetworksToOngoingScanResults(List<WiMAXNetwork> nwList)
        {
            bool bListChanged = false;

            try
            {
                lock (_syncRoot)
                {
                    // A network is skipped if an entry with the same NSP name and id is already in
                    // the scan list. Because that list grows inside this loop, duplicates within
                    // `nwList` are added only once.
                    for (int i = 0; i < nwList.Count; i++)
                    {

                        if (NetworkAlreadyInList(nwList[i], _ongoingScanNetworks) == false)
                        {

                            WiMAXNetwork newNetwork = (WiMAXNetwork)nwList[i].Clone();
                            NetworkDisplayItem newNDI = new NetworkDisplayItem();
                            newNDI.WmxNetwork = newNetwork;
                            FillNetworkDisplayItem(newNDI);

                            // The same instance is added to the scan list and, if not already
                            // there by NSP name and id, to the available list; existing available
                            // entries are not updated.
                            _ongoingScanNetworks.Add(newNDI);

                            if (NetworkAlreadyInList(newNetwork, _availableNetworksList) == false)
                            {
                                _availableNetworksList.Add(newNDI);
                            }
                            
                            bListChanged = true;
                        }
                    }
                }

                // The scan-list event fires only when at least one network was added.
                if (bListChanged == true)
                {
                    object[] eventArgs = new object[0];
                    Eventing.GenerateUIEvent("WiMAXUI.OnOngoingScanNetworkListChanged", this, eventArgs);
                }
            }
            catch (Exception ex)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Warning, this, Logging.GetMessageForException(ex));
            }
        }

        public void ClearScanLists()
        {
            lock (_syncRoot)
            {
                // All three lists are emptied and `OnNetworkListChanged` is raised every time,
                // even if they were already empty.
                _availableNetworksList.Clear();
                _connectedNetworksList.Clear();
                _ongoingScanNetworks.Clear();
            }

            Eventing.GenerateUIEvent("WiMAXUI.OnNetworkListChanged", this, _emptyEventArgs);
        }

        /// <summary>
        /// A linear search using `IsSameNetwork`, so matching is by NSP name and id only.
        /// </summary>
        private bool NetworkAlreadyInList(WiMAXNetwork wmxNetwork, List<NetworkDisplayItem> list)
        {
            bool bRetVal = false;
            lock (_syncRoot)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (IsSameNetwork(wmxNetwork, list[i].WmxNetwork))
                    {
                        bRetVal = true;
                        break;
                    }
                }
            }
            return bRetVal;
        }

        public int StartWideScan()
        {
            int retVal = 0;
            // The lists are cleared and the UI notified before the scan starts, so results from an
            // earlier scan do not mix with new ones.
            ClearScanLists();

            retVal = _wimaxSP.StartWideScan();
            if(retVal != 0)
            {
                // On failure the manual wide scan block is released so the UI is not left waiting
                // for a scan that never started.
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForManualWideScan);
            }
            return retVal;
        }

        public int StartPreferredScan()
        {
            int retVal = 0;
            ClearScanLists();

            retVal = _wimaxSP.StartPreferredScan();
            if (retVal != 0)
            {
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForManualPreferredScan);
            }
            return retVal;
        }

        public int StopScan()
        {
            int retVal = 0;

            retVal = _wimaxSP.StopScan();

            if (retVal != 0)
            {
                // The handler does not know which scan kind is active, so on failure both scan
                // blocks are released.
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForManualPreferredScan);
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForManualWideScan);
            }
            return retVal;
        }

        public int ConnectNetwork(WiMAXNetwork wmxNetwork)
        {
            int retVal = 0;

            // A null network and an existing connection are each rejected with a fixed code before
            // anything is recorded or sent to the SDK.
            if (wmxNetwork == null)
            {
                retVal = 49155;
                return retVal;
            }

            if (ConnectedNetworks.Count != 0)
            {
                retVal = 49156;
                return retVal;
            }

            // The target is recorded and `RobustConnect` is notified before the SDK call. If the
            // call fails, only the connect block is released and `WmxNetworkBeingConnected` stays
            // set.
            ApplicationState.Singleton.WmxNetworkBeingConnected = wmxNetwork;
            RobustConnect.ConnectStarted(wmxNetwork);
            retVal = _wimaxSP.Connect(wmxNetwork);

            if (retVal != 0)
            {
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForConnect);
            }

            return retVal;
        }

        public int StopConnect()
        {
            int retVal = 0;

            retVal = _wimaxSP.StopConnect();

            if (retVal != 0)
            {
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForStopConnect);
            }

            return retVal;
        }

        public int DisconnectNetwork(WiMAXNetwork wmxNetwork)
        {
            int retVal = 0;

            if (wmxNetwork == null)
            {
                retVal = 49155;
                return retVal;
            }

            // Only the first connected network is compared, by NSP name and id; anything else
            // returns the fixed code without touching the SDK.
            if (ConnectedNetworks.Count == 0 || IsSameNetwork(wmxNetwork, ConnectedNetworks[0].WmxNetwork) == false)
            {
                retVal = 49157;
                return retVal;
            }

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, this, "Disabling auto connect mode because the user manually disconnected from the network.");
            // Auto connect is switched off before `Disconnect` runs, and it stays off even if the
            // SDK call fails.
            ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
             
            ApplicationState.Singleton.WmxNetworkBeingDisconnected = wmxNetwork;
            retVal = _wimaxSP.Disconnect(wmxNetwork);

            if (retVal != 0)
            {
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForDisconnect);
            }

            return retVal;
        }

        public int CheckForNetworkPropertyChanges()
        {
            int retVal = 0;

            // Nothing is checked while another client controls the device or any application block
            // is active; the early return below also covers provisioning with one connected
            // network.
            if (MediaHandler.IntelCUIsInControl == true && ApplicationState.Singleton.BlockedForAny == false)
            {
                if (ConnectedNetworks.Count == 1 && APDOHandler.ProvisioningInProgress == true)
                    return retVal;

                WIMAX_API_DEVICE_STATUS devStatus = WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized;
                bool bChanged = false;
                // `bChanged` starts as false, so the switch runs only when the SDK reports a
                // change. Statuses not listed in the switch take no action, and the result is the
                // SDK call's code.
                retVal = _wimaxSP.CheckForNetworkPropertyChanges(ref devStatus, ref bChanged);
                if (bChanged == true)
                {
                    switch (devStatus)
                    {
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Ready:
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Scanning:
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting:
                            if (MediaHandler.TheMedia.WiMAXIsReady == false) SPEventsHandler.Singleton.RefreshMedia();
                            // Adapters and networks are refreshed unless the radio is on and
                            // either nothing is connected or a connection is in progress. For
                            // example, with status `Ready`, the radio on and one connected
                            // network, both are refreshed because the local list still shows a
                            // connection the device no longer reports.
                            if (AdapterHandler.TheAdapter.RadioIsOn() == true && (ConnectedNetworks.Count == 0 || devStatus == WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting))
                            {
                                // no anticipated network config changes
                            }
                            else
                            {
                                // need to update adapters and networks
                                SPEventsHandler.Singleton.RefreshAdapters();
                                SPEventsHandler.Singleton.RefreshNetworks();
                            }
                            break;
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW:
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW:
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_SW:
                            if (MediaHandler.TheMedia.WiMAXIsReady == false) SPEventsHandler.Singleton.RefreshMedia();
                            // The device reports RF off, so the adapters are refreshed only if the
                            // local state still says the radio is on; networks are left alone.
                            if (AdapterHandler.TheAdapter.RadioIsOn() == true)
                            {
                                // radio is still reported as on, need to update adapters
                                SPEventsHandler.Singleton.RefreshAdapters();
                            }
                            break;
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Data_Connected:
                            if (MediaHandler.TheMedia.WiMAXIsReady == false) SPEventsHandler.Singleton.RefreshMedia();
                            // For data connected, the local state is consistent only if the radio
                            // is on and a connection is listed; otherwise adapters and networks
                            // are refreshed.
                            if (AdapterHandler.TheAdapter.RadioIsOn() == true && ConnectedNetworks.Count != 0)
                            {
                                // Still connected, no anticipated network config changes
                            }
                            else
                            {
                                // need to update adapters and networks
                                SPEventsHandler.Singleton.RefreshAdapters();
                                SPEventsHandler.Singleton.RefreshNetworks();
                            }
                            break;
                        case WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized:
                            // The media is refreshed only when it still claims the SDK is ready,
                            // so the UI can pick up the uninitialized state.
                            if (MediaHandler.TheMedia.WiMAXIsReady == true)
                            {
                                SPEventsHandler.Singleton.RefreshMedia();
                            }
                            break;
                    }
                }
            }
            return retVal;
        }

        public int GetConnectionTime(ref int numSecondsConnected)
        {
            // With no connected network, zero seconds and success are returned without asking the
            // SDK.
            if (_connectedNetworksList == null || _connectedNetworksList.Count == 0)
            {
                numSecondsConnected = 0;
                return 0;
            }

            return _wimaxSP.GetConnectionTime(ref numSecondsConnected);
        }

        public int GetCustomerSupportInfoForNSPName(string nspName, ref List<WIMAX_API_CONTACT_INFO> customerSupportInfoList)
        {
            // The caller always receives a fresh list object, and it is empty on the provisioning
            // early return and on failure.
            customerSupportInfoList = new List<WIMAX_API_CONTACT_INFO>();

            if (ConnectedNetworks.Count == 1 && APDOHandler.ProvisioningInProgress == true)
                return 57345;

            int retVal = _wimaxSP.GetCustomerSupportInfoForNetwork(nspName, ref customerSupportInfoList);
            if (retVal != 0) customerSupportInfoList.Clear();
            return retVal;
        }

        public int GetSecurityStatus(ref WIMAX_API_SECURITY_COMPOUND securityCompound)
        {
            return _wimaxSP.GetSecurityStatus(ref securityCompound);
        }

        public int GetNetworkEvent(ref WIMAX_API_NW_EVENT networkEvent)
        {
            return _wimaxSP.GetNetworkEvent(ref networkEvent);
        }

        /// <summary>
        /// Two null items are equal and a single null is not; otherwise the wrapped `WiMAXNetwork`
        /// objects are compared.
        /// </summary>
        public static bool IsSameNetwork(NetworkDisplayItem ndi1, NetworkDisplayItem ndi2)
        {
            if (ndi1 == null && ndi2 == null)
                return true;
            else if (ndi1 == null || ndi2 == null)
                return false;

            return IsSameNetwork(ndi1.WmxNetwork, ndi2.WmxNetwork);
        }

        /// <summary>
        /// A null `ndi` matches only a null network. A non-null `ndi` with a null `wmxNetwork`
        /// falls through to the overload below, which returns true only if `ndi.WmxNetwork` is also
        /// null.
        /// </summary>
        public static bool IsSameNetwork(NetworkDisplayItem ndi, WiMAXNetwork wmxNetwork)
        {
            if (ndi == null && wmxNetwork == null)
                return true;
            else if (ndi == null )
                return false;

            return IsSameNetwork(ndi.WmxNetwork, wmxNetwork);
        }

        public static bool IsSameNetwork(WiMAXNetwork wmxNetwork1, WiMAXNetwork wmxNetwork2)
        {
            if (wmxNetwork1 == null && wmxNetwork2 == null)
                return true;
            else if (wmxNetwork1 == null || wmxNetwork2 == null)
                return false;

            // `String.Compare` without options is case-sensitive and culture-sensitive. Only NSP
            // name and id decide identity, so the same network with different signal or connection
            // values still counts as the same.
            if (String.Compare(wmxNetwork1.NSPName, wmxNetwork2.NSPName) == 0 &&
                wmxNetwork1.NSPId == wmxNetwork2.NSPId)
            {
                return true;
            }
            return false;
        }
    }
}
