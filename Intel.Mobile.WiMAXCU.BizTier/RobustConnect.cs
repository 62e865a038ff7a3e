using System;
using System.Diagnostics;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Retry state is held in static fields, so only one network's retry sequence can be tracked at
    /// a time, and a new ConnectStarted call replaces it.
    /// </summary>
    public sealed class RobustConnect : BizTierBase
    {
        // These are the hard coded default values used if the user's settings
        // aren't present.
        private const bool DEFAULT_ROBUST_CONNECT_ENABLED = true;
        /// <summary>
        /// A setting of zero turns off the attempt limit, because TryAnotherConnect tests the limit
        /// only when the value is nonzero.
        /// </summary>
        private const int DEFAULT_MAX_ATTEMPTS = 20;
        /// <summary>
        /// A setting of zero turns off the time limit in the same way, so the attempt count becomes
        /// the only bound.
        /// </summary>
        private const int DEFAULT_MAX_SECONDS = 120;

        // This is the amount of time to wait before displaying the connecting
        // message to let the user know that we are attempting robust connect.
        private const int SECONDS_BEFORE_CHANGING_CONNECTING_MSG = 30;

        // This is the network that we are trying to connect to.
        private static WiMAXNetwork _wmxNetworkBeingConnected = null;

        // This is the number of times we have tried to connect to this network
        // with robust connect.
        private static int _numRobustConnectAttempts = 0;

        // This is the timestamp when we began the first attempt to connect to the
        // network.
        private static DateTime _connectStartedTimestamp;

        // This is an indicator of whether we have already altered the UI to prompt
        // the user to connect.
        private static bool _alreadyTriggeredUIToChangeConnectingMsg = false;

        // This is a Timer object that we will keep around to time manage when to
        // change the connecting message if our previous connect attempt fails.
        private static System.Threading.Timer _changeConnectingMsgTimer = null;

        // A flag that tells us if robust connect is enabled.
        private static bool _robustConnectEnabled = DEFAULT_ROBUST_CONNECT_ENABLED;

        // The maximum number of attempts that can be made before terminating
        // robust connect.
        private static int _maxAttempts = DEFAULT_MAX_ATTEMPTS;

        // The maximum number of seconds that can elapse since the first attempt
        // before terminating robust connect.
        private static int _maxSeconds = DEFAULT_MAX_SECONDS;

        // Whether we are waiting for scan to complete or not.
        private static bool _waitingForScanToComplete = false;

        // This function gets called from NetworkHandler.Connect when the connect has been initiated.
        public static void ConnectStarted(WiMAXNetwork wmxNetwork)
        {
            Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                "& RobustConnect - Inside ConnectStarted().");
            // Every field is reset here, so each new connect starts with zero attempts, a fresh
            // clock, and the message allowed to fire once.
            _wmxNetworkBeingConnected = wmxNetwork;
            _numRobustConnectAttempts = 0;
            _connectStartedTimestamp = DateTime.Now;
            _alreadyTriggeredUIToChangeConnectingMsg = false;
            _waitingForScanToComplete = false;

            // This is a one-shot timer because the period is Infinite. The due time is 30 * 1000 +
            // 1000 = 31000 ms. The extra second means the 30-second check in
            // ShowRobustConnectMessage has already passed when the callback runs.
            _changeConnectingMsgTimer = new System.Threading.Timer(new System.Threading.TimerCallback(OnChangeConnectingMessage), null, (SECONDS_BEFORE_CHANGING_CONNECTING_MSG * 1000) + 1000, System.Threading.Timeout.Infinite);
        }

        // This function gets called from NetworkHandler.Connect when the connect has failed in the event triggered
        // logic.  Returns a flag of whether we have triggered the next robust connect attempt to be initiated.
        public static bool TryAnotherConnect()
        {
            // First determine if we should even continue with robust connect
            // - Is this feature enabled?
            // - Is the connection mode automatic?  Robust connect is skipped in that mode.
            if (!_robustConnectEnabled)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside TryAnotherConnect().  Skipping robust connect logic because it is disabled.");
                return false;
            }
            // In automatic mode no retry is made, even when robust connect is enabled.
            if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside TryAnotherConnect().  Skipping robust connect logic because connection mode is auto.");
                return false;
            }

            // This next logic determines if we should stop trying.
            // - Have we passed the maximum robust number of attempts?
            // - Have we passed the maximum number of seconds?
            bool shouldContinueRobustConnect = true;
            // The counter is checked before DoRobustConnect increments it. With a limit of 20,
            // attempt 20 can still be made, and the next failure stops the retries.
            if ((_maxAttempts != 0) && (_numRobustConnectAttempts >= _maxAttempts))
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside TryAnotherConnect().  Stopping robust connect logic because max attempts exceeded.");
                shouldContinueRobustConnect = false;
            }

            if (_maxSeconds != 0)
            {
                // There are 10,000,000 ticks in a second, so 120 seconds compares against
                // 1,200,000,000 ticks. The long literal keeps the product from overflowing int.
                if (DateTime.Now.Ticks - _connectStartedTimestamp.Ticks > 10000000L * _maxSeconds)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                        "& RobustConnect - Inside TryAnotherConnect().  Stopping robust connect logic because max seconds exceeded.");
                    shouldContinueRobustConnect = false;
                }
            }

            // So did we pass all the checks?
            if (shouldContinueRobustConnect)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside TryAnotherConnect().  We will be trying another robust connect shortly.");
                // The retry does not happen here. It happens later in ProcessScanCompleted, or
                // immediately if the scan cannot be started, so returning true means a retry has
                // been scheduled.
                WaitForScanToComplete();
                // This can show the message earlier than the timer would if at least one retry has
                // already been made.
                TriggerUIToChangeConnectingMessage();
                return true;
            }

            // We didn't pass all of the logic checks, so don't try to connect again.
            StopExecutingRobustConnectLogic();
            return false;
        }

        // This function gets called to determine if it is time to show the message that we are trying to robust connect.
        // If this returns true, tell the UI to update the connecting message to something like
        // "We're still trying to connect...".
        public static bool ShowRobustConnectMessage()
        {
            if (_robustConnectEnabled)
            {
                // The message needs at least one retry attempt, so a slow first connect alone
                // never changes the text.
                if (_numRobustConnectAttempts > 0)
                {
                    // The product is computed in int, and 30 * 10,000,000 = 300,000,000 fits.
                    if (DateTime.Now.Ticks - _connectStartedTimestamp.Ticks >= SECONDS_BEFORE_CHANGING_CONNECTING_MSG * 10000000)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        // This function stops any further attempts for us to execute the robust connect logic.
        public static void StopExecutingRobustConnectLogic()
        {
            Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                "& RobustConnect - Inside StopTimer().");
            // Clearing this flag means a scan completing later will not start another connect.
            _waitingForScanToComplete = false;
            if (_changeConnectingMsgTimer != null)
            {
                // The timer is stopped but not disposed, so its instance stays referenced until
                // the next ConnectStarted replaces it.
                _changeConnectingMsgTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            }
        }

        // This function gets called from SPEventsHandler.OnScanComplete when scan completes.
        // There are two purposes:
        // - Unblock UI thread if it is blocked
        // - Fire the next robust connect
        // It returns a flag of whether it blocked the UI thread
        public static bool ProcessScanCompleted()
        {
            Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                "& RobustConnect - Inside ProcessScanCompleted().");

            // Get the current blocked state of the UI thread, so that we can determine whether to continue robust connect logic.
            bool blockedUI = _waitingForScanToComplete;

            // Reset our wait flag
            if (_waitingForScanToComplete)
            {
                _waitingForScanToComplete = false;

                // Do Robust Connect
                DoRobustConnect();
            }

            return blockedUI;
        }

        // This function gets called when the timer has elapsed, which tells us
        // how long to wait before we change the connecting message to the extended
        // connecting message.
        private static void OnChangeConnectingMessage(object data)
        {
            Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler), "& RobustConnect - Inside OnChangeConnectingMessage().");
            // The timer is stopped before the trigger runs, so the callback never fires a second
            // time for the same connect.
            _changeConnectingMsgTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
            TriggerUIToChangeConnectingMessage();
        }

        // This function triggers the UI to change the connecting message, if the state is right.
        private static void TriggerUIToChangeConnectingMessage()
        {
            Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler), "& RobustConnect - Inside TriggerUIToChangeConnectingMessage().");

            if (ShowRobustConnectMessage())
            {
                // Every condition must hold. If any check fails, the one-shot flag stays unset, so
                // a later trigger can still fire the event.
                if ((MediaHandler.IntelCUIsInControl) && (MediaHandler.TheMedia.WiMAXIsReady))
                {
                    if ((AdapterHandler.TheAdapter.RadioIsOn()) && (ApplicationState.Singleton.BlockedForConnect))
                    {
                        if (!_alreadyTriggeredUIToChangeConnectingMsg)
                        {
                            // The flag is set before the event is raised so that the timer thread
                            // and the retry path cannot both raise it.
                            _alreadyTriggeredUIToChangeConnectingMsg = true;     // Make sure to only trigger once.
                            object[] args = { _wmxNetworkBeingConnected };
                            Eventing.GenerateUIEvent("WiMAXUI.OnStateChange", typeof(NetworkHandler), args);
                        }
                    }
                }
            }
        }

        // If the device adapter is scanning, wait for it to complete before initiating a connect.  Otherwise, this could
        // just cause the scan to retrieve incorrect metrics when the connect does complete.
        private static void WaitForScanToComplete()
        {
            WIMAX_API_DEVICE_STATUS ds = 0;
            WIMAX_API_CONNECTION_PROGRESS_INFO cpi = 0;
            _wimaxSP.GetDeviceStatus(ref ds, ref cpi);

            // Set to true so we come back into ProcessScanCompleted() when it is done
            _waitingForScanToComplete = true;

            // If already scanning, don't initiate a scan
            if (ds == WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Scanning)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside WaitForScanToComplete().  The device is already scanning, so no need to initiate a scan.");
                return;
            }

            // Otherwise, need to initiate a full scan
            int retCode = 0;

            // Manual scan mode uses a wide scan, and any other mode uses a preferred scan.
            if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningDisabled)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside WaitForScanToComplete().  Initiating a wide scan.");
                retCode = _wimaxSP.StartWideScan();
            }
            else
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside WaitForScanToComplete().  Initiating a preferred scan.");
                retCode = _wimaxSP.StartPreferredScan();
            }

            // Any nonzero return code is treated as failure to start the scan.
            if (retCode != 0)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                    "& RobustConnect - Inside WaitForScanToComplete().  Error, unable to initiate the scan.");

                // The scan didn't start, so don't continue waiting for scan.
                _waitingForScanToComplete = false;
                // The retry runs at once instead of waiting for a scan-completed notification that
                // would never come.
                DoRobustConnect();
            }
        }

        // This function executes the robust connect attempt.
        private static void DoRobustConnect()
        {
            // The count goes up before the connect call, so a call that fails immediately still
            // counts toward the limit.
            _numRobustConnectAttempts++;
            Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, typeof(NetworkHandler),
                "& RobustConnect - Inside DoRobustConnect().  About to do a robust connect.  _numRobustConnectAttempts is " + _numRobustConnectAttempts + ".");
            int retCode = _wimaxSP.Connect(_wmxNetworkBeingConnected);
            if (retCode != 0)
            {
                // If the connect call fails synchronously, the blocked-for-connect state is
                // released, so no further retry comes from this attempt through this path.
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForConnect);
            }
        }

        /// <summary>
        /// The settings are read once per process, so changes made after the class is first used
        /// have no effect until restart.
        /// </summary>
        static RobustConnect()
        {
            _maxAttempts = CurrentUserSettings.GetRobustConnectMaxAttemptsSetting(DEFAULT_MAX_ATTEMPTS);
            _maxSeconds = CurrentUserSettings.GetRobustConnectMaxSecondsSetting(DEFAULT_MAX_SECONDS);
            _robustConnectEnabled = CurrentUserSettings.GetRobustConnectEnabled(DEFAULT_ROBUST_CONNECT_ENABLED);
        }
    }
}
