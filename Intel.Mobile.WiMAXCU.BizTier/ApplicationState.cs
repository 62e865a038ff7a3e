/*
 * Holds shared UI state for the connection utility in one instance built by the static
 * constructor: the network being connected or disconnected, the radio operation in progress, the
 * IP address state, and eight blocking flags. Block and Unblock change the flags under one lock,
 * compare them before and after, and raise WiMAXUI.OnStateChange only when something changed.
 * Block clears every flag before setting at most one, and nothing else sets a flag, so at most one
 * is true at any time. ShouldControlBeEnabled and ShouldWiFiOnOffBeEnabled read those flags to
 * decide which dashboard controls stay usable.
 */
using System;
using System.Diagnostics;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Singleton to contain application state used throughout the application
    /// </summary>
    public class ApplicationState
    {
        /// <summary>
        /// Filled by the static constructor, which the runtime runs before any static member is
        /// first used, so Singleton does not return null.
        /// </summary>
        private static ApplicationState _instance = null;

        static ApplicationState()
        {
            _instance = new ApplicationState();
        }

        /// <summary>
        /// Every member reached through this property shares one set of flags and context fields,
        /// so a block set from one caller is seen by all others.
        /// </summary>
        public static ApplicationState Singleton
        {
            get 
            {
                return _instance;
            }
        }

        /// <summary>
        /// Callers set this before Block(BlockForConnect) so the state-change event can carry the
        /// target network; Unblock(BlockForConnect) resets it to null.
        /// </summary>
        WiMAXNetwork _wmxNetworkBeingConnected = null;
        /// <summary>
        /// Network being connected
        /// </summary>
        public WiMAXNetwork WmxNetworkBeingConnected
        {
            get
            {
                return _wmxNetworkBeingConnected;
            }
            set
            {
                _wmxNetworkBeingConnected = value;
            }
        }

        /// <summary>
        /// Set before Block(BlockForDisconnect) so the event can carry the network;
        /// Unblock(BlockForDisconnect) resets it to null.
        /// </summary>
        WiMAXNetwork _wmxNetworkBeingDisconnected = null;
        /// <summary>
        /// Network being disconnected
        /// </summary>
        public WiMAXNetwork WmxNetworkBeingDisconnected
        {
            get
            {
                return _wmxNetworkBeingDisconnected;
            }
            set
            {
                _wmxNetworkBeingDisconnected = value;
            }
        }

        /// <summary>
        /// Starts as Unknown and goes back to Unknown on Unblock(BlockForRadioSwitch); Block passes
        /// it in the event only when it holds something other than Unknown.
        /// </summary>
        RadioOperationEnum _radioOperation = RadioOperationEnum.Unknown;
        /// <summary>
        /// Operation being performed by radio
        /// </summary>
        public RadioOperationEnum RadioOperation
        {
            get
            {
                return _radioOperation;
            }
            set
            {
                _radioOperation = value;
            }
        }

        /// <summary>
        /// Starts at the enum's default value, so assigning that same value before any other raises
        /// no refresh and no event.
        /// </summary>
        private IPAddressStateEnum _ipAddressState;
        /// <summary>
        /// IP Address state
        /// </summary>
        public IPAddressStateEnum IPAddressState
        {
            get
            {
                return _ipAddressState;
            }
            set
            {
                // Assigning the current value again does nothing. On a real change the network
                // data is refreshed first and the event raised second, so listeners of
                // OnIPAddressStateChanged read data that already reflects the new state; the event
                // passes an empty argument array.
                if (value != _ipAddressState)
                {
                    _ipAddressState = value;

                    // Refresh data in handler in case data is populated from SDK
                    NetworkHandler.Singleton.RefreshData(true);

                    // Raise event now that data has been refreshed
                    Eventing.GenerateUIEvent("WiMAXSP.OnIPAddressStateChanged", this, new object[0]);
                }
            }
        }

        #region Blocking Methods
        // Note: Blocking states stay blocked until Unblock methods are explicitly called
        private static object _classLock = typeof(ApplicationState);

        /// <summary>
        /// Only Block sets any of these to true, and it clears all eight first, so at most one is
        /// true at a time; Unblock and its wrappers only ever clear them.
        /// </summary>
        private bool _blockedForRadioSwitch = false;
        private bool _blockedForBackgroundScan = false;
        private bool _blockedForManualWideScan = false;
        private bool _blockedForManualPreferredScan = false;
        private bool _blockedForConnect = false;
        private bool _blockedForStopConnect = false;
        private bool _blockedForDisconnect = false;
        private bool _blockedForStopScan = false;

        /// <summary>
        /// True while any one of the eight flags is set; because only one can be set, this matches
        /// whichever single block is active.
        /// </summary>
        public bool BlockedForAny
        {
            get
            {
                if (_blockedForRadioSwitch ||
                    _blockedForBackgroundScan ||
                    _blockedForManualWideScan ||
                    _blockedForManualPreferredScan ||
                    _blockedForConnect ||
                    _blockedForStopConnect ||
                    _blockedForDisconnect ||
                    _blockedForStopScan)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForConnect
        {
            get
            {
                if (_blockedForConnect)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForStopConnect
        {
            get
            {
                if (_blockedForStopConnect)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForDisconnect
        {
            get
            {
                if (_blockedForDisconnect)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForStopScan
        {
            get
            {
                if (_blockedForStopScan)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForRadioSwitch
        {
            get
            {
                if (_blockedForRadioSwitch)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Covers the background, manual wide and manual preferred scan flags but not the stop-scan
        /// flag, so a pending stop scan reads false here.
        /// </summary>
        public bool BlockedForScan
        {
            get
            {
                if (_blockedForBackgroundScan ||
                    _blockedForManualWideScan ||
                    _blockedForManualPreferredScan)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForBackgroundScan
        {
            get
            {
                if (_blockedForBackgroundScan)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForManualWideScan
        {
            get
            {
                if (_blockedForManualWideScan)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        public bool BlockedForManualPreferredScan
        {
            get
            {
                if (_blockedForManualPreferredScan)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Moves the state to a single block. Under the lock it records the old flags, clears all
        /// eight, then sets the requested flag only when MediaHandler.IntelCUIsInControl and
        /// WiMAXIsReady hold and the radio and connection count fit the request. For example, with
        /// Connect blocked, Block(BlockForDisconnect) while one network is connected clears
        /// Connect, sets Disconnect and fires one event.
        /// </summary>
        public void Block(ApplicationStateConsts blockState)
        {
            // Stays an empty array unless the chosen case attaches a network or radio operation,
            // so this event never gets null arguments, unlike the one raised by Unblock.
            object[] otherEventArgs = new object[0];
            bool eventStatesChanged = false;
            bool oldBlockedForConnect = false;
            bool oldBlockedForStopConnect = false;
            bool oldBlockedForDisconnect = false;
            bool oldBlockedForRadioSwitch = false;
            bool oldBlockedForBackgroundScan = false;
            bool oldBlockedForManualWideScan = false;
            bool oldBlockedForManualPreferredScan = false;
            bool oldBlockedForStopScan = false;

            lock (_classLock)
            {
                // Clear scanning list on background scan so new list shows up
                if (blockState == ApplicationStateConsts.BlockForBackgroundScan)
                {
                    // Runs before any condition is checked, so the scan lists are cleared even
                    // when the block itself is not set below, for example when WiMAX is not ready.
                    NetworkHandler.Singleton.ClearScanLists();
                }

                // The snapshot is taken before the clear-all below, so the change test at the end
                // compares against the flags as the caller left them.
                oldBlockedForConnect = _blockedForConnect;
                oldBlockedForStopConnect = _blockedForStopConnect;
                oldBlockedForDisconnect = _blockedForDisconnect;
                oldBlockedForRadioSwitch = _blockedForRadioSwitch;
                oldBlockedForBackgroundScan = _blockedForBackgroundScan;
                oldBlockedForManualWideScan = _blockedForManualWideScan;
                oldBlockedForManualPreferredScan = _blockedForManualPreferredScan;
                oldBlockedForStopScan = _blockedForStopScan;

                // Always unblock all state
                if (_blockedForConnect)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Connect.");
                }
                // Clearing flags here leaves the network and radio operation fields alone; only
                // Unblock resets those.
                _blockedForConnect = false;

                if (_blockedForStopConnect)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Stop Connect.");
                }
                _blockedForStopConnect = false;

                if (_blockedForDisconnect)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Disconnect.");
                }
                _blockedForDisconnect = false;

                if (_blockedForRadioSwitch)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Radio Switch.");
                }
                _blockedForRadioSwitch = false;

                if (_blockedForBackgroundScan)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Background Scan.");
                }
                _blockedForBackgroundScan = false;

                if (_blockedForManualWideScan)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Manual Wide Scan.");
                }
                _blockedForManualWideScan = false;

                if (_blockedForManualPreferredScan)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Manual Preferred Scan.");
                }
                _blockedForManualPreferredScan = false;

                if (_blockedForStopScan)
                {
                    Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Stop Scan.");
                }
                _blockedForStopScan = false;

                // Next, block and unblock based on given state

                if (MediaHandler.IntelCUIsInControl && MediaHandler.TheMedia.WiMAXIsReady)
                {
                    // If this test fails, all flags stay cleared, so Block then acts as a full
                    // unblock and still raises an event if any flag had been set.
                    switch (blockState)
                    {
                        case ApplicationStateConsts.BlockForConnect:
                            // Connect is blocked only while the radio is on and no network is
                            // connected; otherwise the request is dropped and every flag stays
                            // cleared.
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count == 0) // In Idle mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Connect.");
                                _blockedForConnect = true;
                                // The event carries the target network only if a caller set
                                // WmxNetworkBeingConnected beforehand.
                                if (null != _wmxNetworkBeingConnected)
                                {
                                    otherEventArgs = new Object[] { _wmxNetworkBeingConnected };
                                }
                            }
                            break;
                        // Uses the same radio-on, zero-connections test as connect, and attaches
                        // no context to the event.
                        case ApplicationStateConsts.BlockForStopConnect:
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count == 0) // In connecting mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Stop Connect.");
                                _blockedForStopConnect = true;
                            }
                            break;
                        case ApplicationStateConsts.BlockForDisconnect:
                            // The reverse of the connect test: disconnect needs at least one
                            // connected network.
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count > 0) // In connected mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Disconnect.");
                                _blockedForDisconnect = true;
                                if (null != _wmxNetworkBeingDisconnected)
                                {
                                    otherEventArgs = new Object[] { _wmxNetworkBeingDisconnected };
                                }
                            }
                            break;
                        case ApplicationStateConsts.BlockForRadioSwitch:
                            // Always block the UI while executing the radio on/off command, it should finish before event is received
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Radio Switch.");
                            _blockedForRadioSwitch = true;
                            // When no operation was recorded, the event goes out with the empty
                            // argument array.
                            if (RadioOperationEnum.Unknown != _radioOperation)
                            {
                                otherEventArgs = new Object[] { _radioOperation };
                            }
                            break;
                        case ApplicationStateConsts.BlockForBackgroundScan:
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count == 0) // In Idle mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Background Scan.");
                                _blockedForBackgroundScan = true;
                            }
                            break;
                        // The three scan kinds share the connect test, so no scan block can be set
                        // while a network is connected.
                        case ApplicationStateConsts.BlockForManualWideScan:
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count == 0) // In Idle mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Manual Wide Scan.");
                                _blockedForManualWideScan = true;
                            }
                            break;
                        case ApplicationStateConsts.BlockForManualPreferredScan:
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count == 0) // In Idle mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Manual Preferred Scan.");
                                _blockedForManualPreferredScan = true;
                            }
                            break;
                        // Stop scan also needs zero connected networks; while connected the flag
                        // stays cleared.
                        case ApplicationStateConsts.BlockForStopScan:
                            if (AdapterHandler.TheAdapter.RadioIsOn() &&
                                NetworkHandler.ConnectedNetworks.Count == 0) // In scan mode
                            {
                                Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "BLOCKING Stop Scan.");
                                _blockedForStopScan = true;
                            }
                            break;
                            
                    }
                }

                // Evaluate if any of the states changed and refresh control states if they did
                if ((oldBlockedForConnect != _blockedForConnect)
                    || (oldBlockedForStopConnect != _blockedForStopConnect)
                    || (oldBlockedForDisconnect != _blockedForDisconnect)
                    || (oldBlockedForRadioSwitch != _blockedForRadioSwitch)
                    || (oldBlockedForBackgroundScan != _blockedForBackgroundScan)
                    || (oldBlockedForManualWideScan != _blockedForManualWideScan)
                    || (oldBlockedForManualPreferredScan != _blockedForManualPreferredScan)
                    || (oldBlockedForStopScan != _blockedForStopScan))
                {
                    // Calling Block twice with the same state while the conditions still hold
                    // leaves the flags equal, so only the first call raises an event.
                    eventStatesChanged = true;
                }
            }

            // Send events if target state updates were triggered
            if (eventStatesChanged)
            {
                // Raised once, after the lock block ends, with the network or radio operation
                // picked by the switch above.
                Common.Eventing.GenerateUIEvent("WiMAXUI.OnStateChange", this, otherEventArgs);
            }
        }

        /// <summary>
        /// Clears only the named flag and leaves the rest as they are. For Connect, Disconnect and
        /// RadioSwitch it also resets the matching context field, so a later Block of that kind
        /// carries no earlier network or operation unless a caller sets it again. The event fires
        /// only when the flag was actually set, and passes null as its arguments.
        /// </summary>
        public void Unblock(ApplicationStateConsts blockState)
        {
            bool eventStatesChanged = false;

            lock (_classLock)
            {
                bool oldBlockedForConnect = _blockedForConnect;
                bool oldBlockedForStopConnect = _blockedForStopConnect;
                bool oldBlockedForDisconnect = _blockedForDisconnect;
                bool oldBlockedForRadioSwitch = _blockedForRadioSwitch;
                bool oldBlockedForBackgroundScan = _blockedForBackgroundScan;
                bool oldBlockedForManualWideScan = _blockedForManualWideScan;
                bool oldBlockedForManualPreferredScan = _blockedForManualPreferredScan;
                bool oldBlockedForStopScan = _blockedForStopScan;

                // A state not listed in the switch changes nothing, so the change test below finds
                // no difference and no event is raised.
                switch (blockState)
                {
                    case ApplicationStateConsts.BlockForConnect:
                        if (_blockedForConnect)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Connect.");
                        }
                        _blockedForConnect = false;
                        // Reset even when the flag was already clear, so this call always drops
                        // the stored network.
                        _wmxNetworkBeingConnected = null;
                        break;
                    case ApplicationStateConsts.BlockForStopConnect:
                        if (_blockedForStopConnect)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Stop Connect.");
                        }
                        _blockedForStopConnect = false;
                        break;
                    case ApplicationStateConsts.BlockForDisconnect:
                        if (_blockedForDisconnect)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Disconnect.");
                        }
                        _blockedForDisconnect = false;
                        _wmxNetworkBeingDisconnected = null;
                        break;
                    case ApplicationStateConsts.BlockForRadioSwitch:
                        if (_blockedForRadioSwitch)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Radio Switch.");
                        }
                        _blockedForRadioSwitch = false;
                        // Reset even when the flag was already clear, so a radio operation
                        // recorded without a block is dropped here as well.
                        _radioOperation = RadioOperationEnum.Unknown;
                        break;
                    case ApplicationStateConsts.BlockForBackgroundScan:
                        if (_blockedForBackgroundScan)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Background Scan.");
                        }
                        _blockedForBackgroundScan = false;
                        break;
                    case ApplicationStateConsts.BlockForManualWideScan:
                        if (_blockedForManualWideScan)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Manual Wide Scan.");
                        }
                        _blockedForManualWideScan = false;
                        break;
                    case ApplicationStateConsts.BlockForManualPreferredScan:
                        if (_blockedForManualPreferredScan)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Manual Preferred Scan.");
                        }
                        _blockedForManualPreferredScan = false;
                        break;
                    case ApplicationStateConsts.BlockForStopScan:
                        if (_blockedForStopScan)
                        {
                            Logging.LogEvent(TraceModule.Dashboard, TraceLevel.Info, GetType(), "UNBLOCKING Stop Scan.");
                        }
                        _blockedForStopScan = false;
                        break;
                }

                // Evaluate if any of the states changed and refresh control states if they did
                if ((oldBlockedForConnect != _blockedForConnect)
                    || (oldBlockedForStopConnect != _blockedForStopConnect)
                    || (oldBlockedForDisconnect != _blockedForDisconnect)
                    || (oldBlockedForRadioSwitch != _blockedForRadioSwitch)
                    || (oldBlockedForBackgroundScan != _blockedForBackgroundScan)
                    || (oldBlockedForManualWideScan != _blockedForManualWideScan)
                    || (oldBlockedForManualPreferredScan != _blockedForManualPreferredScan)
                    || (oldBlockedForStopScan != _blockedForStopScan))
                {
                    eventStatesChanged = true;
                }
            }

            // Send events if target state updates were triggered
            if (eventStatesChanged)
            {
                Common.Eventing.GenerateUIEvent("WiMAXUI.OnStateChange", this, null);
            }
        }

        /// <summary>
        /// Holds the lock across the three calls so that no Block from another thread runs between
        /// them; C# locks are re-entrant, so the lock taken inside each Unblock succeeds on the
        /// same thread. Each call may raise an event, but with only one flag settable at most one
        /// does. The stop-scan flag is not cleared here.
        /// </summary>
        public void UnblockScan()
        {
            lock (_classLock)
            {
                Unblock(ApplicationStateConsts.BlockForBackgroundScan);
                Unblock(ApplicationStateConsts.BlockForManualWideScan);
                Unblock(ApplicationStateConsts.BlockForManualPreferredScan);
            }
        }

        /// <summary>
        /// Behaves like Unblock; Unblock re-enters the same lock on the same thread.
        /// </summary>
        public void UnblockAfterErrorOccurs(ApplicationStateConsts blockState)
        {
            lock (_classLock)
            {
                // When error occurs, need to unblock
                Unblock(blockState);
            }
        }

        /// <summary>
        /// Runs every Unblock case, so it clears all eight flags and resets both network fields and
        /// the radio operation; since at most one flag can be set, this raises at most one
        /// OnStateChange event.
        /// </summary>
        public void UnblockAll()
        {
            lock (_classLock)
            {
                Unblock(ApplicationStateConsts.BlockForConnect);
                Unblock(ApplicationStateConsts.BlockForStopConnect);
                Unblock(ApplicationStateConsts.BlockForDisconnect);
                Unblock(ApplicationStateConsts.BlockForRadioSwitch);
                Unblock(ApplicationStateConsts.BlockForBackgroundScan);
                Unblock(ApplicationStateConsts.BlockForManualWideScan);
                Unblock(ApplicationStateConsts.BlockForManualPreferredScan);
                Unblock(ApplicationStateConsts.BlockForStopScan);
            }
        }
        #endregion

        #region CxP Blocking Methods

        /// <summary>
        /// Reads the flags through Singleton, tests them in a fixed order, and lets the first set
        /// flag decide; with no flag set every control is enabled. Connect, stop-connect,
        /// disconnect, radio-switch and stop-scan blocks enable only the listed controls, while the
        /// three scan blocks disable only the listed ones. For example, during a manual wide scan
        /// ConnectionPanel_SearchBtn returns false but NetworkListPanel_SearchForNetworksBtn
        /// returns true.
        /// </summary>
        public bool ShouldControlBeEnabled(DashboardControlEnum dashboardControl)
        {
            // Only allow cancelling connect when radio is off w/ rerun on
            if (Singleton.BlockedForConnect)
            {
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_HelpBtn:
                    case DashboardControlEnum.ConnectionPanel_OptionsBtn:
                    case DashboardControlEnum.ConnectionPanel_RadioOnOffRBG:
                    case DashboardControlEnum.ConnectionPanel_ConnectBtn:
                    // During a connect block both connect buttons stay enabled along with help,
                    // options and the two radio on/off controls.
                    case DashboardControlEnum.NetworkListPanel_ConnectBtn:
                    case DashboardControlEnum.TaskTrayMenu_RadioOnOff:
                        return true;
                    default:
                        return false;
                }
            }

            // Only allow cancelling stop connect when radio is off w/ rerun on
            if (Singleton.BlockedForStopConnect)
            {
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_HelpBtn:
                    case DashboardControlEnum.ConnectionPanel_OptionsBtn:
                    case DashboardControlEnum.ConnectionPanel_RadioOnOffRBG:
                    case DashboardControlEnum.TaskTrayMenu_RadioOnOff:
                        return true;
                    default:
                        return false;
                }
            }

            // Only allow cancelling disconnect when radio is off w/ rerun on
            if (Singleton.BlockedForDisconnect)
            {
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_HelpBtn:
                    case DashboardControlEnum.ConnectionPanel_OptionsBtn:
                    case DashboardControlEnum.ConnectionPanel_RadioOnOffRBG:
                    case DashboardControlEnum.TaskTrayMenu_RadioOnOff:
                        return true;
                    default:
                        return false;
                }
            }

            // Only allow help and options when radio switches
            if (Singleton.BlockedForRadioSwitch)
            {
                // The strictest block: only help and options stay enabled, not even the radio
                // on/off controls.
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_HelpBtn:
                    case DashboardControlEnum.ConnectionPanel_OptionsBtn:
                        return true;
                    default:
                        return false;
                }
            }

            // Always allow cancelling scan
            if (Singleton.BlockedForBackgroundScan)
            {
                // Reverse logic: everything stays enabled except the two search controls and the
                // network-list link.
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_SearchBtn:
                    case DashboardControlEnum.NetworkListPanel_SearchForNetworksBtn:
                    case DashboardControlEnum.Window_ShowHideNetworkListLinkLabel:
                        return false;
                    default:
                        return true;
                }
            }

            // Always allow cancelling scan
            if (Singleton.BlockedForManualPreferredScan)
            {
                switch (dashboardControl)
                {
                    // During a preferred scan the connection-panel search button stays enabled;
                    // only the network-list search and the link are turned off.
                    case DashboardControlEnum.NetworkListPanel_SearchForNetworksBtn:
                    case DashboardControlEnum.Window_ShowHideNetworkListLinkLabel:
                        return false;
                    default:
                        return true;
                }
            }

            // Always allow cancelling scan
            if (Singleton.BlockedForManualWideScan)
            {
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_SearchBtn:
                    case DashboardControlEnum.Window_ShowHideNetworkListLinkLabel:
                        return false;
                    default:
                        return true;
                }
            }

            // Only allow cancelling stop scan when radio is off w/ rerun on
            if (Singleton.BlockedForStopScan)
            {
                switch (dashboardControl)
                {
                    case DashboardControlEnum.ConnectionPanel_HelpBtn:
                    case DashboardControlEnum.ConnectionPanel_OptionsBtn:
                    case DashboardControlEnum.ConnectionPanel_RadioOnOffRBG:
                    case DashboardControlEnum.TaskTrayMenu_RadioOnOff:
                        return true;
                    default:
                        return false;
                }
            }
                        
            // No flag is set, so nothing is blocked.
            return true;
        }

        /// <summary>
        /// Enables the Wi-Fi on/off control only when the current block allows
        /// TaskTrayMenu_RadioOnOff, MediaHandler.IntelCUIsInControl is true, the adapter's hardware
        /// radio is on and Wi-Fi is not known to be off; checkIfWiFiIsReady adds a final
        /// requirement that Wi-Fi is ready.
        /// </summary>
        public bool ShouldWiFiOnOffBeEnabled(bool checkIfWiFiIsReady)
        {
            // Determine if WiFi radio is in an ON state
            bool wifiEnabled = true;
            // wifiEnabled turns false only when Wi-Fi is ready and GetRadioState returns 0 with
            // the radio off; if Wi-Fi is not ready or the query returns nonzero it stays true, so
            // without the readiness check a not-ready Wi-Fi does not disable the control.
            if (WiFiHandler.Singleton.IsWiFiReady())
            {
                bool wifiStateKnown = false;
                bool wifiStateOn = false;

                if (WiFiHandler.Singleton.GetRadioState(ref wifiStateKnown, ref wifiStateOn) == 0)
                {
                    wifiEnabled = wifiStateOn; 
                }
            }

            // If radio is hardware off then disabled on/off sw switch
            if (checkIfWiFiIsReady)
            {
                // For example, with no block set, control held, hardware radio on and Wi-Fi not
                // ready, this branch returns false while the else branch returns true.
                return (Singleton.ShouldControlBeEnabled(DashboardControlEnum.TaskTrayMenu_RadioOnOff) &&
                     MediaHandler.IntelCUIsInControl &&
                     wifiEnabled != false &&
                     AdapterHandler.TheAdapter.HardwareRadioOn &&
                     WiFiHandler.Singleton.IsWiFiReady());
            }
            else
            {
                return (Singleton.ShouldControlBeEnabled(DashboardControlEnum.TaskTrayMenu_RadioOnOff) &&
                     MediaHandler.IntelCUIsInControl &&
                     wifiEnabled != false &&
                     AdapterHandler.TheAdapter.HardwareRadioOn);
            }
        }

        #endregion
    }
}
