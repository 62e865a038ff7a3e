using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;

using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Public enumerated types that describe possible "ConnectMode"s.
    /// </summary>
    public enum ConnectModeEnum
    {
        Manual         = 0,
        Automatic      = 1
    };

    /// <summary>
    /// Singleton class that handles Connect Mode.
    /// </summary>
    public sealed class ConnectModeHandler : BizTierBase
    {
        #region Private Member Variables

        /// <summary>
        /// Static field initializers run before the static constructor body, so this instance
        /// already exists when RegisterForEvents passes Singleton as the event owner.
        /// </summary>
        private static ConnectModeHandler _instance = new ConnectModeHandler();
        private static ConnectModeEnum _connectMode = ConnectModeEnum.Manual;
        /// <summary>
        /// Created dormant (infinite due time and period), so it never fires until StartTimer gives
        /// it a schedule. Its callback runs on a thread-pool thread, not on the thread that raised
        /// the event.
        /// </summary>
        private static System.Threading.Timer _autoConnectTimer = new System.Threading.Timer(new TimerCallback(OnAutoConnectTimerTick), null, Timeout.Infinite, Timeout.Infinite);
        /// <summary>
        /// Tracks whether StartTimer has run since the last StopTimer. It keeps repeated events
        /// from restarting the schedule, and it keeps stop messages from being logged when the
        /// timer is already idle.
        /// </summary>
        private static bool _autoConnectTimerStarted = false;
        /// <summary>
        /// Starts as true, so automatic mode can be chosen before anything reports the session
        /// state.
        /// </summary>
        private static bool _userSessionIsActive = true;
        private static bool _firstRefresh = true;

        #endregion

        /// <summary>
        /// Subscribes once per process. Every subscribed event leads to the same re-evaluation of
        /// the timer.
        /// </summary>
        static ConnectModeHandler()
        {
            RegisterForEvents();
        }

        #region Public Properties

        public static ConnectModeHandler Singleton
        {
            get
            {
                return _instance;
            }
        }

        public static ConnectModeEnum ConnectMode
        {
            get { return _connectMode;  }
            // Goes through SetConnectMode, so the value is persisted to the user's settings and
            // the timer is re-evaluated. A switch to Automatic is ignored while the user session
            // is inactive.
            set { SetConnectMode(value); }
        }

        public static bool UserSessionIsActive
        {
            get
            {
                return _userSessionIsActive;
            }
            set
            {
                // Assign before re-evaluating, because StopOrStartAutoConnectTimer reads this
                // property.
                _userSessionIsActive = value;
                StopOrStartAutoConnectTimer();
            }
        }

        #endregion

        #region Public Methods

        // Synchronizes the connect mode with the current user's settings.
        public int RefreshData()
        {
            // The first time RefreshData is called, we want to do a series of special things. The first time RefreshData is called, the list
            // of available networks and connected networks will be empty, even though the CU is actually connected to a WiMAX network from start-up.
            // This is because RefreshData is called BEFORE the WiMAXUI's OnNetworkListChanged event handler is called by the Service Publisher.
            // Until this first thread returns from this call, the service publisher has no way to dispatch OnNetworkListChanged event messages back into
            // the CU.
            //
            // The following code is written to handle the first time we are called (app startup) as a special case so that we can still set Connect Mode correctly.
            if (_firstRefresh && NetworkHandler.ConnectedNetworks.Count > 0 && _connectMode == ConnectModeEnum.Manual)  // Special case - we are getting called first time by RefreshData and we need this code to cover the case when the app has auto-connected
            {                                                                                                                           // and we have just called BizTier.RefreshData; it is entirely possible that the CU is already connected 
                                                                                                                                        // because it could have auto-connected in the background before the CU's launch code executes 
                                                                                                                                        // (Connection Manager may be up and dragging it's feet - it is quite common).

                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Enabling auto connect mode inside of ConnectModeHandler::RefreshData because there is a connected network.");
                
                // This also writes Automatic into the user's saved settings through
                // SetConnectMode. It does nothing if the user session is inactive.
                SetConnectMode(ConnectModeEnum.Automatic);

            }  // End special case.
            else // This is what happens in all other situations; in particular, when you uncheck the "Automatically connect to preferred network" checkbox in the Connection CU.
            {
                // A negative value means no setting exists for the current user.
                int connectMode = CurrentUserSettings.GetConnectMode();    // Read the Connect Mode from the Registry (or default to "Manual" if not yet set in the Registry)

                if (connectMode < 0)
                {
                    // This is a very rare thing that happens, only if the user has said "Allow users to change this" in the 'connect mode' ICU but the registry setting
                    // for connect mode hasn't been change on their machine from the default (to automatic or manual).
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, this,
                        "Disabling auto connect mode because no ConnectMode registry setting exists for the current user.");

                    // Has no effect if the mode is already Manual, because SetConnectMode returns
                    // early when nothing changes.
                    SetConnectMode(ConnectModeEnum.Manual);
                }
                else // Normal course of action is here.
                {
                    // These branches only log. The change itself happens in the SetConnectMode
                    // call below.
                    if (_connectMode != (ConnectModeEnum)connectMode && connectMode == (int)ConnectModeEnum.Automatic)
                    {
                        Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, this,
                            "Enabling auto connect mode inside of ConnectModeHandler::RefreshData - path 2.");
                    }
                    else if (_connectMode != (ConnectModeEnum)connectMode && connectMode == (int)ConnectModeEnum.Manual)
                    {
                        Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, this,
                            "Disabling auto connect mode inside of ConnectModeHandler::RefreshData.");
                    }

                    // When the saved value equals the current mode, this returns at once and the
                    // timer is not re-evaluated here.
                    SetConnectMode((ConnectModeEnum)connectMode); // Sets the value of _connectMode and starts or stops the autoConnect timer as appropriate.

                }

            }
            
            _firstRefresh = false;

            // Always returns 0, whichever branch ran.
            return 0;
        }

        #endregion

        #region Private Methods

        private static void RegisterForEvents()
        {
            // Network list changes can bring the preferred network into or out of range, or show a
            // connection.
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), ConnectModeHandler.Singleton, "WiMAXUI.OnNetworkListChanged");

            // Media status decides WiMAXIsReady, one of the conditions for running the timer.
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), ConnectModeHandler.Singleton, "WiMAXUI.OnMediaStatusChanged");

            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), ConnectModeHandler.Singleton, "WiMAXUI.OnAdapterListChanged");

            // The timer must stop whenever the Intel CU is not in control of the media.
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), ConnectModeHandler.Singleton, "WiMAXUI.OnIntelCUControlChanged");

            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnSomethingChanged), ConnectModeHandler.Singleton, "WiMAXUI.OnStateChange");
        }

        /// <summary>
        /// Always returns 0, including when the request is ignored, so callers cannot tell whether
        /// the mode changed.
        /// </summary>
        public static int SetConnectMode(ConnectModeEnum newConnectMode)
        {
            // Returning early also skips the settings write and the timer re-evaluation.
            if (_connectMode == newConnectMode) // Don't do anything if we are already in that state.
            {
                return 0;
            }

            // A refused switch to Automatic leaves both the in-memory mode and the saved setting
            // unchanged. Switching to Manual is always allowed.
            if (newConnectMode == ConnectModeEnum.Automatic && !ConnectModeHandler.UserSessionIsActive) // Don't change anything if we are switching to auto connect while the user session is not active.
            {
                return 0;
            }

            // The field is set before StopOrStartAutoConnectTimer runs, because that method reads
            // it first.
            _connectMode = newConnectMode;
            CurrentUserSettings.SetConnectMode((int)newConnectMode);

            StopOrStartAutoConnectTimer();

            return 0;
        }

        // users the list of networks in the scan list to see if the preferred network for the current profile is in range. If so, return a 
        // reference to that object so we can autoconnect to it by passing it to _wimaxSP object's Connect method. If not, return null.
        private static WiMAXNetwork GetPreferredNetworkFromScanList()
        {
            // Returns the first preferred network found, or null when there is none. An exception
            // while scanning is logged and also gives null, so callers treat it as "not in range".
            List<NetworkDisplayItem> availNetworks = null;

            try
            {
                // The copy is walked instead of the live list, so a list change during the loop
                // cannot break the enumeration.
                availNetworks = new List<NetworkDisplayItem>(NetworkHandler.AvailableNetworks);  // make a copy so we don't walk off the end if the
                                                                                                 // list of available network changes while we are looking for the 
                                                                                                 // preferred network.

                foreach (NetworkDisplayItem nw in availNetworks)
                {
                    // The first match wins. If more than one entry has a preferred profile, only
                    // the earliest in list order is used.
                    if (nw.WmxNetwork.Profile.IsPreferredProfile) // Stop at first preferred network. Note that the list is always sorted so the preferred network is at the top if
                    {                                                      // it is in the list.
                        return nw.WmxNetwork;   // We are done; return a reference to the WiMAXNetwork object that describes the preferred network.
                    }
                }
            }
            catch (Exception ex)
            {

                Logging.LogEvent(TraceModule.BizTier, System.Diagnostics.TraceLevel.Warning, typeof(WiFiHandler), Logging.GetMessageForException(ex));
            }

            return null;
        }

        // This is an event handler; the method signature matches that required by EventingInterop for registration and handling.
        private static void OnSomethingChanged(object sender, object[] eventArgs)
        {
            StopOrStartAutoConnectTimer();
        }

        /// <summary>
        /// Re-evaluated on every subscribed event and on every change to the mode or session state.
        /// Any failed condition stops the timer. The timer starts only when every check passes. The
        /// order affects only which reason gets logged, except that the scan-list walk runs only
        /// after the cheaper checks pass.
        /// </summary>
        internal static void StopOrStartAutoConnectTimer()
        {

            // The following conditions would prevent us from automatically connecting to the preferred network, and so in each case, we make sure the timer
            // is NOT running.

            if (_connectMode == ConnectModeEnum.Manual)  // CU is not in auto connect mode; don't run the timer.
            {
                // Logs only on a real transition from running to stopped. StopTimer is still
                // called every time, and calling it on an idle timer does no harm.
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because the connection mode is manual.");
                }

                StopTimer();

                return;
            }

            if (!MediaHandler.TheMedia.WiMAXIsReady) // we are waiting for WiMAX to come up, so we aren't ready to run the timer (we should only run the timer when WiMAX is ready).
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because WiMAX is not ready.");
                }

                StopTimer();

                return;
            }

            if (!MediaHandler.IntelCUIsInControl) // IntelCU is no longer managing the media; don't run auto-connect any more (we are in "TLS" discovery).
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because the Intel CU is not in control.");
                }

                StopTimer();

                return;
            }

            if (!AdapterHandler.TheAdapter.RadioIsOn()) // We aren't going to do anything if the RF is off.
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because the RF is off.");
                }
                StopTimer();

                return;
            }

            // Once a connection appears, a list change stops the timer. It starts again after a
            // later event shows no connection.
            if (NetworkHandler.ConnectedNetworks.Count > 0)  // We are already connected to something - we will start checking again when we are disconnected.
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because there is already a connected network.");
                }

                StopTimer();

                return;
            }

            if (NetworkHandler.AvailableNetworks.Count == 0) // We can't connect if there are no networks to connect to.
            {

                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because there are no available networks.");
                }

                StopTimer();

                return;
            }

            // The timer runs only while the preferred network is already visible. Each tick still
            // checks again before connecting.
            if (GetPreferredNetworkFromScanList() == null) // We will just keep checking to see if the network we want to connect to comes in range.
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because the preferred network is not in the scan list.");
                }

                StopTimer();

                return;
            }

            if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningDisabled) // If Background Scanning is off, don't auto connect either (because we don't have fresh scan info!)
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because background scanning is disabled.");
                }

                StopTimer();

                return;
            }

            // When the only block in effect is the scan block, this check does not stop the timer.
            if (ApplicationState.Singleton.BlockedForAny && !ApplicationState.Singleton.BlockedForScan) // Don't run the timer if the system is blocked for some state transition, but if the CU is in scanning, it will set it's mode to
            {                                                                                       // unblocked when it times out - we will restart the timer then. If the CU is blocked from scanning, we
                // will run the timer because we will want to scan automatically on network disconnect anyway.
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because the CU is blocked for a state transition.");
                }

                StopTimer();

                return;
            }

            if (!ConnectModeHandler.UserSessionIsActive) // Don't run the timer if the user session is not active.
            {
                if (_autoConnectTimerStarted)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Stopping the auto connect timer because the user session is not active.");
                }

                StopTimer();

                return;
            }

            // Starting only from the stopped state keeps the period intact. Calling Change on
            // every event would push the due time back each time, and under frequent events the
            // tick might never fire.
            if (!_autoConnectTimerStarted)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Starting the auto connect timer.");
                StartTimer(); // restart the timer; all of the conditions for running it have been satisfied.
            }

        } // End StopOrStartAutoConnectTimer

        private static void StopTimer()
        {
            // The flag is cleared first, so a re-evaluation that runs during this call sees the
            // timer as stopped.
            _autoConnectTimerStarted = false;
            _autoConnectTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private static void StartTimer()
        {
            // The due time and period come from TimerSettings. The timer keeps firing at that
            // period until StopTimer is called, and nothing in this method stops it after a
            // connect.
            _autoConnectTimer.Change(TimerSettings.ConnectModeHandler_AutoConnectTimer_DueTime, TimerSettings.ConnectModeHandler_AutoConnectTimer_Period); // start the timer going (it will wake up periodically to check the conditions
            _autoConnectTimerStarted = true;                                                                                                             // necessary for auto connection).
        }

        // Timer callback; connects to the preferred network if all conditions for an auto connect are still satisfied.
        private static  void OnAutoConnectTimerTick(object data)
        {
            // First verify that we actually can and want to do the auto connect.

            if (_connectMode == ConnectModeEnum.Manual) // May be manual if the user turned it off after we turned the timer on.
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because the connection mode is manual.");
                return;
            }

            if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningDisabled) // May be manual if the user turned it off after we turned the timer on.
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because background scanning is disabled.");
                return;
            }

            if (!MediaHandler.TheMedia.WiMAXIsReady) // May not be ready if the media went unavailable after we turned the timer on (e.g., may be in "TLS" discovery).
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because WiMAX is not ready.");
                return;
            }

            if (!MediaHandler.IntelCUIsInControl) // we may be in "TLS" discovery and clearly don't want to mess things up at this time (like trying to auto-connect).
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because the Intel CU is not in control.");
                return;
            }

            if (!AdapterHandler.TheAdapter.RadioIsOn()) // we may have turned the RF off after the timer had been started.
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because the the RF is off.");
                return;
            }

            // A connect started by an earlier tick shows up here once the connection is listed,
            // which stops repeated Connect calls.
            if (NetworkHandler.ConnectedNetworks.Count > 0) // may have auto connected already and we obviously don't want to reconnect or end up in a bad state.
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because there is already a connected network.");
                return;
            }

            if (NetworkHandler.AvailableNetworks.Count == 0) // the scan list may have suddenly changed after we started the timer and turned connect mode on (due to scanning switched on background).
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because there are no available networks.");
                return;
            }

            if (ApplicationState.Singleton.BlockedForAny && !ApplicationState.Singleton.BlockedForScan) // we may have unblocked one state of blocking while we were waiting for this timer to fire
            {                                                                                             // and if we are still blocked (except for Scan) don't do an auto connect.

                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because the CU is blocked for a state transition.");
                return;
            }

            if (!ConnectModeHandler.UserSessionIsActive) // Don't auto connect if the user session is not active.
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                    "Not going to auto connect because the user session is not active");
                return;
            }

            // OK, everything is still in place for an auto-connect; let's see if there is a preferred network for the current user profile
            // is available right now for auto-connect.

            WiMAXNetwork nwRef = GetPreferredNetworkFromScanList(); // will be null if there is no preferred network yet for the current profile. We will keep trying to connect until there is one.

            if (nwRef != null)
            {
                // Must do this before automatic connect because there may be an RF on COMPLETE message waiting to be processed and I don't
                // want it to undo everythiing we are trying to do for the auto-connect.
                ApplicationState.Singleton.WmxNetworkBeingConnected = nwRef;

                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "About to initiate an auto connect to the preferred WiMAX network.");

                // The connect is started on the timer thread. The result comes back through the
                // network and state events, which then stop the timer.
                BizTierBase._wimaxSP.Connect(nwRef);
                
            }
            else  // normal course of action if the preferred network is not in range right now.
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, typeof(ConnectModeHandler),
                        "Not going to auto connect because the preferred network is not in the scan list.");
            }

        } // End OnAutoConnectTimerTick

        #endregion


    }// End class
} // End namespace
