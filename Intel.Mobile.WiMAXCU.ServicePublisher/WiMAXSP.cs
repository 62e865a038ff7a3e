/*
 * Wraps the WiMAX SDK interop calls for one device behind a shared publisher that the rest of the
 * program calls for int result codes and hears from through named events. InitializeStack opens
 * the API handle and subscribes to device insertion. OpenDevice then picks the first listed
 * device, settles the primary flag, fills the adapter cache and subscribes the remaining SDK
 * callbacks. Scan, connect, disconnect and radio commands are queued to the thread pool and report
 * failures through OnAsyncError. Most completions arrive from the SDK callbacks, which turn device
 * status, coexistence, package and provisioning reports into events. Events are raised under
 * lock(this), and the device id, the previous device status and the IP polling timer are shared by
 * the calling, pool, timer and callback threads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.ServicePublisher
{
    /// <summary>
    /// The class is sealed and keeps a static instance exposed as Singleton, but the constructor is
    /// still public. m_previousDeviceStatus is static, so a second instance would share its status
    /// history with the first.
    /// </summary>
    public sealed class WiMAXSP
    {
        /// <summary>
        /// The SDK handle passed by ref to every SDK call. InitializeStack sets its privilege,
        /// OpenDevice sets its deviceIndex and GetSDKVersion reads its apiVersion. Callback threads
        /// and pool threads all read this same field.
        /// </summary>
        private WIMAX_API_DEVICE_ID m_deviceId;
        /// <summary>
        /// Set true only in OpenDevice, and only once the device is open and the callbacks are
        /// subscribed. It is cleared by InitializeStack, by InitializeStack's exception path and by
        /// a device removal.
        /// </summary>
        private bool m_bIsSDKReady;
        /// <summary>
        /// Starts true. It is lowered when the API opens only read-only, when the coexistence mode
        /// reads back as CM or cannot be read, or when a coexistence callback reports the loss.
        /// Only OnCoexistenceModeUpdateCB can raise it again.
        /// </summary>
        private bool m_bIsPrimaryCU = true;
        /// <summary>
        /// Set when WiMaxDeviceOpen succeeds and cleared on removal. Together with
        /// m_bSubscribedForCallbacks it lets OpenDevice return at once when nothing is left to do.
        /// </summary>
        private bool m_bDeviceOpened;
        /// <summary>
        /// Stays true after a device removal, so reopening after reinsertion does not subscribe the
        /// ten callbacks a second time. Only InitializeStack clears it.
        /// </summary>
        private bool m_bSubscribedForCallbacks;
        /// <summary>
        /// Written only by RefreshNetworksCache and read by OnNetworkDisconnectedCB, so the
        /// disconnect event carries the network seen at the last refresh.
        /// </summary>
        private WiMAXNetwork m_connectedWmxNetwork;
        /// <summary>
        /// The network handed to the latest Connect or Activate, kept until the next one.
        /// GetConnectingNetwork returns it as it stands.
        /// </summary>
        private WiMAXNetwork m_connectingWmxNetwork;
        /// <summary>
        /// True from just before CmdConnectToNetwork until the first Connecting status or a
        /// rejected command. OnDeviceStatusChangedCB passes it with OnConnectStart, which tells
        /// connects started by DoAsyncConnect from any others.
        /// </summary>
        private bool m_bConnectRequested;
        /// <summary>
        /// This pair is written only by OnErrorReportCB, directly or through the simulator trigger.
        /// It is exposed unchanged through the LastMajorErrorCode and LastMinorErrorCode
        /// properties.
        /// </summary>
        private WIMAX_API_ERR_INDI_MAJOR m_lastMajorErrorCode;
        private WIMAX_API_ERR_INDI_MINOR m_lastMinorErrorCode;
        /// <summary>
        /// Holds the exception caught by the latest failing public call. A later successful call
        /// does not clear it.
        /// </summary>
        private Exception m_lastException;
        /// <summary>
        /// Guards Dispose so that the SDK teardown runs at most once per instance.
        /// </summary>
        private bool m_bDisposed;
        /// <summary>
        /// Non-null only while IP polling runs. PollForIPAddress replaces it or sets it to null
        /// under lock(this), and OnPollForIPAddress compares each tick's own timer against it.
        /// </summary>
        private System.Threading.Timer m_pollForIPAddressTimer;
        /// <summary>
        /// If no valid address has been seen, polling reports the give-up once this moment passes.
        /// DateTime.MaxValue disarms the test.
        /// </summary>
        private DateTime m_ipAddressGiveUpTime;

        /// <summary>
        /// These delegates are kept in fields because the SDK calls them from native code. A
        /// delegate reachable only from unmanaged memory could be collected by the garbage
        /// collector while the SDK still holds its pointer.
        /// </summary>
        private IndControlPowerManagement m_radioStateChangedCB;
        private IndConnectToNetwork m_networkConnectedCB;
        private IndDisconnectToNetwork m_networkDisconnectedCB;
        private IndDeviceInsertRemove m_deviceInsertedRemovedCB;
        private IndDeviceStatusUpdate m_deviceStatusChangedCB;
        private IndNetworkSearchWideScanEx m_networkSearchWideScanCB;
        private IndNetworkSearchEx m_networkSearchPreferredScanCB;
        private IndCoexistenceModeUpdate m_coexistenceModeUpdateCB;
        private IndPackageUpdate m_packageUpdateCB;
        private IndProvisioningOperation m_provisioningOperationCB;
        private IndErrorReportEx m_errorReportCB;

        /// <summary>
        /// RegisterWindowMessage returns the same message id to every process that registers the
        /// same string. The scan and connection-mode messages posted here can therefore be
        /// recognised by other windows.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Auto)]
        private static extern int RegisterWindowMessage(string lpString);

        /// <summary>
        /// It is always called with the window handle 0xffff, the Win32 broadcast handle, so the
        /// message goes to all top-level windows. Every call here ignores the return value.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        private static extern int PostMessage(IntPtr hwnd, int msg, int wparam, int lparam);

        /// <summary>
        /// IsSDKReady
        /// </summary>
        public bool IsSDKReady { get { return m_bIsSDKReady; } }

        /// <summary>
        /// IsPrimaryCU
        /// </summary>
        public bool IsPrimaryCU { get { return m_bIsPrimaryCU; } }

        /// <summary>
        /// Created by the static initializer when the type is first used. The constructor, and with
        /// it the reading of the log filename setting, runs at that moment.
        /// </summary>
        private static WiMAXSP m_instance = new WiMAXSP();

        /// <summary>
        /// Singleton: the one publisher that the business tier shares
        /// </summary>
        public static WiMAXSP Singleton { get { return m_instance; } }

        /// <summary>
        /// LastMajorErrorCode: the major code of the last error the SDK reported
        /// </summary>
        public WIMAX_API_ERR_INDI_MAJOR LastMajorErrorCode { get { return m_lastMajorErrorCode; } }

        /// <summary>
        /// LastMinorErrorCode: the minor code of the last error the SDK reported
        /// </summary>
        public WIMAX_API_ERR_INDI_MINOR LastMinorErrorCode { get { return m_lastMinorErrorCode; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public WiMAXSP()
        {
            LogSDKEventToFile("Inside Constructor");
            // LogSDKEventToFile writes only while this name is non-empty, so an empty setting
            // turns file logging off.
            m_sdkEventsLogFilename = CurrentUserSettings.GetSDKEventsLogFilenameSetting();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~WiMAXSP()
        {
            // The finalizer runs the same teardown as Dispose, on the finalizer thread. That
            // teardown unsubscribes the callbacks and closes the device and the API handle.
            LogSDKEventToFile("Inside Destructor");
            Dispose();
        }

        /// <summary>
        /// DisposeCode
        /// </summary>
        private void Dispose()
        {
            // m_bDisposed makes the teardown run at most once, even if Dispose is reached again.
            if (!m_bDisposed)
            {
                UninitializeStack();
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// SubscribeToCallbacks
        /// </summary>
        private WIMAX_API_RET SubscribeToCallbacks()
        {
            // Called from OpenDevice only while m_bSubscribedForCallbacks is false. Each delegate
            // is stored in its field before it is handed to the SDK, so it stays reachable while
            // the SDK holds it.
            LogSDKEventToFile("Inside SubscribeToCallbacks");

            // set up our power state event callback
            m_radioStateChangedCB = new IndControlPowerManagement(OnRadioStateChangedCB);
            // The subscriptions run in a fixed order and stop at the first failure. Later
            // delegates are then never created and the failing status is returned.
            // UnsubscribeToCallbacks still unsubscribes all ten, including ones that were never
            // set up.
            WIMAX_API_RET status = wmxSDK_Callbacks.SubscribeControlPowerManagement(ref m_deviceId,
                                                                                    m_radioStateChangedCB);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_networkConnectedCB = new IndConnectToNetwork(OnNetworkConnectedCB);
                status = wmxSDK_Callbacks.SubscribeConnectToNetwork(ref m_deviceId,
                                                                    m_networkConnectedCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_networkDisconnectedCB = new IndDisconnectToNetwork(OnNetworkDisconnectedCB);
                status = wmxSDK_Callbacks.SubscribeDisconnectToNetwork(ref m_deviceId,
                                                                       m_networkDisconnectedCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_deviceStatusChangedCB = new IndDeviceStatusUpdate(OnDeviceStatusChangedCB);
                status = wmxSDK_Callbacks.SubscribeDeviceStatusChange(ref m_deviceId,
                                                                      m_deviceStatusChangedCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_networkSearchWideScanCB = new IndNetworkSearchWideScanEx(OnNetworkSearchWideScanCB);
                status = wmxSDK_Callbacks.SubscribeNetworkSearchWideScanEx(ref m_deviceId,
                                                                         m_networkSearchWideScanCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_networkSearchPreferredScanCB = new IndNetworkSearchEx(OnNetworkSearchPreferredScanCB);
                status = wmxSDK_Callbacks.SubscribeNetworkSearchEx(ref m_deviceId,
                                                                              m_networkSearchPreferredScanCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_coexistenceModeUpdateCB = new IndCoexistenceModeUpdate(OnCoexistenceModeUpdateCB);
                status = wmxSDK_Callbacks.SubscribeCoexistenceModeUpdate(ref m_deviceId,
                                                                         m_coexistenceModeUpdateCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_packageUpdateCB = new IndPackageUpdate(OnPackageUpdateCB);
                status = wmxSDK_Callbacks.SubscribePackageUpdate(ref m_deviceId,
                                                                 m_packageUpdateCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_provisioningOperationCB = new IndProvisioningOperation(OnProvisioningOperationCB);
                status = wmxSDK_Callbacks.SubscribeProvisioningOperation(ref m_deviceId,
                                                                         m_provisioningOperationCB);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                m_errorReportCB = new IndErrorReportEx(OnErrorReportCB);
                status = wmxSDK_Callbacks.SubscribeIndErrorReportEx(ref m_deviceId,
                                                                    m_errorReportCB);
            }

            // The status is success only when all ten subscriptions succeeded. OpenDevice marks
            // the subscription done and the SDK ready only then, so after a partial failure the
            // whole sequence runs again on the next OpenDevice.
            return status;
        }

        /// <summary>
        /// UnsubscribeToCallbacks
        /// </summary>
        private void UnsubscribeToCallbacks()
        {
            // Removes the ten callbacks that SubscribeToCallbacks sets up. The insert/remove
            // subscription is separate; UninitializeStack drops it only after the device is
            // closed.
            LogSDKEventToFile("Inside UnsubscribeToCallbacks");
            // unsubscribe to the power state callback
            wmxSDK_Callbacks.UnsubscribeControlPowerManagement(ref m_deviceId);

            wmxSDK_Callbacks.UnsubscribeConnectToNetwork(ref m_deviceId);

            wmxSDK_Callbacks.UnsubscribeDisconnectToNetwork(ref m_deviceId);

            // unsubscribe to device status change callback
            wmxSDK_Callbacks.UnsubscribeDeviceStatusChange(ref m_deviceId);

            // unsubscribe to network search wide scan callback
            wmxSDK_Callbacks.UnsubscribeNetworkSearchWideScanEx(ref m_deviceId);

            // unsubscribe to network search preferred wide scan callback
            wmxSDK_Callbacks.UnsubscribeNetworkSearchEx(ref m_deviceId);

            // unsubscribe to coexistence mode update callback
            wmxSDK_Callbacks.UnsubscribeCoexistenceModeUpdate(ref m_deviceId);

            // unsubscribe to package update callback
            wmxSDK_Callbacks.UnsubscribePackageUpdate(ref m_deviceId);

            // unsubscribe to provisioning operation callback
            wmxSDK_Callbacks.UnsubscribeProvisioningOperation(ref m_deviceId);

            // unsubscribe to error report callback
            wmxSDK_Callbacks.UnsubscribeIndErrorReportEx(ref m_deviceId);
        }

        /// <summary>
        /// OnRadioStateChangedCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="powerState"></param>
        public void OnRadioStateChangedCB(ref WIMAX_API_DEVICE_ID pDeviceId, WIMAX_API_RF_STATE powerState)
        {
            // Only RF_ON raises an event here. A radio turned off is reported through
            // OnDeviceStatusChangedCB, which sends OnRadioOffComplete for the RF_OFF statuses. Any
            // other power state is ignored.
            if (WIMAX_API_RF_STATE.WIMAX_API_RF_ON == powerState)
            {
                LogSDKEventToFile(">>>>> Inside OnRadioStateChangedCB - The radio was turned on.");
                // radio was turned on
                SendEvent("WiMAXSP.OnRadioOnComplete");
            }
        }

        /// <summary>
        /// OnNetworkConnectedCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="networkConnectionResponse"></param>
        public void OnNetworkConnectedCB(ref WIMAX_API_DEVICE_ID pDeviceId,
                                         WIMAX_API_NETWORK_CONNECTION_RESP networkConnectionResponse)
        {
            LogSDKEventToFile(">>>>> Inside OnNetworkConnectedCB - The network was connected.");
            // A failed connect is reported with the generic OperationFailed code mapped from
            // WIMAX_API_RET_FAILED, because the callback carries no finer reason.
            if (WIMAX_API_NETWORK_CONNECTION_RESP.WIMAX_API_CONNECTION_FAILURE == networkConnectionResponse)
            {
                int ErrorCode = LookupErrorCode(WIMAX_API_RET.WIMAX_API_RET_FAILED);
                SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Connect);
            }
            else
            {
                WiMAXNetwork wmxNetwork = null;
                // The helper's result code is ignored. When the SDK reports no connected NSP, the
                // network stays null and SendEvent then sends OnConnectComplete with no parameters
                // at all.
                GetConnectedNetworkHelper(ref wmxNetwork);
                SendEvent("WiMAXSP.OnConnectComplete", wmxNetwork);
                // IP polling starts only after a successful connect. It is stopped by a disconnect
                // or by any RF_OFF device status.
                PollForIPAddress(true);
            }
        }

        /// <summary>
        /// From a completed connect until the disconnect or radio off, the connected adapter's IP
        /// address is read every poll period and sent as valid or invalid. When no valid address
        /// has come within the give-up time, that is sent once.
        /// </summary>
        private void PollForIPAddress(bool start)
        {
            // Stopping and starting share one lock with the tick handler, so a tick never sees a
            // half-replaced timer. A restart disposes the old timer first and rearms the give-up
            // time.
            lock (this)
            {
                if (m_pollForIPAddressTimer != null)
                {
                    m_pollForIPAddressTimer.Dispose();
                    m_pollForIPAddressTimer = null;
                }
                if (start)
                {
                    // The give-up moment is measured from this start. For example, with a give-up
                    // of 30000 ms and a poll interval of 1000 ms, about thirty invalid reports
                    // come before the single OnIPAddressCouldNotBeAcquired.
                    m_ipAddressGiveUpTime = DateTime.Now.AddMilliseconds(TimerSettings.NetworksCache_IpAddressGiveUpTimer_DueTime);
                    // This constructor hands the timer itself to each tick, so a tick of a stopped
                    // timer can tell.
                    m_pollForIPAddressTimer = new System.Threading.Timer(OnPollForIPAddress);
                    // A due time of 0 makes the first poll run at once on a pool thread, and later
                    // polls run every interval.
                    m_pollForIPAddressTimer.Change(0, TimerSettings.Timers_PollForIPAddressTimer_Interval);
                }
            }
        }

        private void OnPollForIPAddress(object timer)
        {
            // The adapter address lookup runs outside the lock, so a slow query does not hold up
            // other calls. The result is acted on only after the timer check below.
            string ipAddress = AdapterInfo.GetIPv4Address(AdaptersCache.GetAdapter().MACAddress);
            lock (this)
            {
                // A tick that was already queued when PollForIPAddress disposed or replaced its
                // timer carries the old timer object, so it sends nothing.
                if (timer != m_pollForIPAddressTimer)
                {
                    return;
                }
                // Each tick sends either the valid or the invalid event, so listeners get a report
                // every interval and not only on a change.
                if (MiscUtilities.IsValidIPAddress(ipAddress))
                {
                    // Seeing a valid address disarms the give-up test for the rest of this polling
                    // run, even if the address is lost later.
                    m_ipAddressGiveUpTime = DateTime.MaxValue;
                    SendEvent("WiMAXSP.OnIPAddressIsValid");
                }
                else
                {
                    SendEvent("WiMAXSP.OnIPAddressIsInvalid");
                }
                // This runs after the validity report, so on the give-up tick both
                // OnIPAddressIsInvalid and OnIPAddressCouldNotBeAcquired are sent. Resetting to
                // MaxValue limits the give-up event to one per run.
                if (DateTime.Now >= m_ipAddressGiveUpTime)
                {
                    m_ipAddressGiveUpTime = DateTime.MaxValue;
                    SendEvent("WiMAXSP.OnIPAddressCouldNotBeAcquired");
                }
            }
        }

        /// <summary>
        /// OnNetworkDisconnectedCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="networkDisconnectResponse"></param>
        public void OnNetworkDisconnectedCB(ref WIMAX_API_DEVICE_ID pDeviceId,
                                            WIMAX_API_NETWORK_CONNECTION_RESP networkDisconnectResponse)
        {
            LogSDKEventToFile(">>>>> Inside OnNetworkDisconnectedCB - The network was disconnected.");
            // Polling stops before the response is examined, so it ends even when the disconnect
            // reports failure.
            PollForIPAddress(false);
            if (WIMAX_API_NETWORK_CONNECTION_RESP.WIMAX_API_CONNECTION_FAILURE == networkDisconnectResponse)
            {
                int ErrorCode = LookupErrorCode(WIMAX_API_RET.WIMAX_API_RET_FAILED);
                SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Disconnect);
            }
            else
            {
                // This is the network stored by the last RefreshNetworksCache, not one read now.
                // When that value is null, the event goes out with no parameters.
                SendEvent("WiMAXSP.OnDisconnectComplete", m_connectedWmxNetwork);
            }
        }

        /// <summary>
        /// This field is static, so it is shared by every instance of the class. It starts as
        /// RF_OFF_SW so that the first Scanning or Connecting status always counts as a change and
        /// raises its start event.
        /// </summary>
        static WIMAX_API_DEVICE_STATUS m_previousDeviceStatus = WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_SW;

        /// <summary>
        /// OnDeviceStatusChangedCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="deviceStatus"></param>
        /// <param name="statusReason"></param>
        /// <param name="connectionProgressInfo"></param>
        public void OnDeviceStatusChangedCB(ref WIMAX_API_DEVICE_ID pDeviceId,
                                            WIMAX_API_DEVICE_STATUS deviceStatus,
                                            WIMAX_API_STATUS_REASON statusReason,
                                            WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo)
        {
            // This chain only logs. The event logic below compares with m_previousDeviceStatus,
            // which is updated at the end for every status, including ones not logged here.
            if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting == deviceStatus)
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - The network is connecting.");
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Ready == deviceStatus)
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - The device is ready.");
            }
            else if ((WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW == deviceStatus) ||
                     (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW == deviceStatus))
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - The hardware radio is off.");
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_SW == deviceStatus)
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - The software radio is off.");
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Scanning == deviceStatus)
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - Scanning for networks.");
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized == deviceStatus)
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - UnInitialized.");
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Data_Connected == deviceStatus)
            {
                LogSDKEventToFile("" + ">>>>> Inside OnDeviceStatusChangedCB - DataConnected.");
            }

            // Any non-normal reason is mapped and reported as a connect failure, whatever the
            // status. Reasons that map to success raise nothing. A Ready right after Connecting
            // with such a reason can therefore yield two OnAsyncError events for one update.
            if (WIMAX_API_STATUS_REASON.WIMAX_API_STATUS_REASON_Normal != statusReason)
            {
                int ErrorCode = LookupConnectErrorCode(statusReason);
                if (0 != ErrorCode)
                {
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Connect);
                }
            }

            if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Scanning == deviceStatus)
            {
                // OnPreferredScanStart fires only on entry to Scanning, not on repeated Scanning updates.
                // It fires only in AUTO or MANUAL connection mode. In any other mode, or when the
                // mode query fails and leaves the value 0, no event is raised.
                if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Scanning != m_previousDeviceStatus)
                {
                    // GetConnectionMode takes lock(this) and calls the SDK from inside this SDK
                    // callback.
                    WIMAX_API_CONNECTION_MODE connectionMode = 0;
                    GetConnectionMode(ref connectionMode);
                    if (WIMAX_API_CONNECTION_MODE.WIMAX_API_CONNECTION_AUTO_SCAN_AUTO_CONNECT == connectionMode ||
                        WIMAX_API_CONNECTION_MODE.WIMAX_API_CONNECTION_MANUAL_SCAN_MANUAL_CONNECT == connectionMode)
                    {
                        SendEvent("WiMAXSP.OnPreferredScanStart");
                    }
                }
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting == deviceStatus)
            {
                // Only the first Connecting of a run raises OnConnectStart; repeated Connecting
                // updates are skipped. Example: the sequence Ready, Connecting, Connecting raises
                // it once.
                if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting != m_previousDeviceStatus)
                {
                    // The argument tells whether this connect was asked for through Connect or
                    // Activate; GetConnectingNetwork then names the network.
                    SendEvent("WiMAXSP.OnConnectStart", m_bConnectRequested);
                    // Cleared after its first use, so a later connect not started by
                    // DoAsyncConnect is not reported as requested.
                    m_bConnectRequested = false;
                }
            }
            else if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Ready == deviceStatus)
            {
                // A Ready that follows Connecting directly is taken as a failed connect. A Ready
                // after any other status raises nothing.
                if (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting == m_previousDeviceStatus)
                {
                    int ErrorCode = LookupErrorCode(WIMAX_API_RET.WIMAX_API_RET_FAILED);
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Connect);
                }
            }
            else if ((WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_SW == deviceStatus) ||
                     (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW == deviceStatus) ||
                     (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW == deviceStatus))
            {
                // Unlike the start events above, RF_OFF is not compared with the previous status.
                // Every RF_OFF update, repeated or not, stops IP polling and sends
                // OnRadioOffComplete.
                PollForIPAddress(false);
                SendEvent("WiMAXSP.OnRadioOffComplete");
            }

            // Written on every call, whatever the status, so the next update's edge tests compare
            // with this one.
            m_previousDeviceStatus = deviceStatus;
        }

        /// <summary>
        /// OnNetworkSearchWideScanCB
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="nspInfoInternalArray"></param>
        /// <param name="nspInfoInternalCount"></param>
        public void OnNetworkSearchWideScanCB(ref WIMAX_API_DEVICE_ID deviceId,
                                              IntPtr nspInfoInternalArray,
                                                    uint nspInfoInternalCount)
        {
            // Only the NSP count is used and the array pointer is not read here. GetNetworkList
            // and CheckForNetworkPropertyChanges ask the SDK for the network list themselves.
            LogSDKEventToFile(">>>>> Inside OnNetworkSearchWideScanCB - " + nspInfoInternalCount + " NSPs found.");
            // A wide scan completes in this single callback: the scan-complete window message is
            // broadcast first, then OnScanComplete is raised.
            int scanCompleteMessage = RegisterWindowMessage("INTEL_WIMAXCU_SCANCOMPLETE");
            PostMessage((IntPtr)0xffff, scanCompleteMessage, 0, 0);
            SendEvent("WiMAXSP.OnScanComplete");
        }

        /// <summary>
        /// OnNetworkSearchPreferredScanCB
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="nspInfoInternalArray"></param>
        /// <param name="nspInfoInternalCount"></param>
        /// <param name="searchProgress"></param>
        public void OnNetworkSearchPreferredScanCB(ref WIMAX_API_DEVICE_ID deviceId,
                                                   IntPtr nspInfoInternalArray,
                                                        uint nspInfoInternalCount, uint searchProgress)
        {
            LogSDKEventToFile(">>>>> Inside OnNetworkSearchPreferredScanCB - " + nspInfoInternalCount + " NSPs found.");
            // The preferred scan reports progress over several calls. Only a progress of 100 or
            // more counts as completion, so a call at 60 only logs.
            if (searchProgress >= 100)
            {
                int scanCompleteMessage = RegisterWindowMessage("INTEL_WIMAXCU_SCANCOMPLETE");
                PostMessage((IntPtr)0xffff, scanCompleteMessage, 0, 0);
                SendEvent("WiMAXSP.OnScanComplete");
            }
        }

        /// <summary>
        /// OnCoexistenceModeUpdateCB
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="coexMode"></param>
        public void OnCoexistenceModeUpdateCB(ref WIMAX_API_DEVICE_ID deviceId,
                                              WIMAX_API_COEXISTENCE_MODE coexMode)
        {
            LogSDKEventToFile(">>>>> Inside OnCoexistenceModeUpdateCB.");

            // The primary flag changes only on a real change. While primary, a read-only privilege
            // or CM mode drops it; while not primary, read-write or XOR restores it. Each change
            // raises one event.
            if (m_bIsPrimaryCU)
            {
                // The privilege tested comes from the device id the SDK passed to this callback,
                // not from m_deviceId.
                if ((WIMAX_API_PRIVILEGE.WIMAX_API_PRIVILEGE_READ_ONLY == deviceId.privilege) ||
                    (WIMAX_API_COEXISTENCE_MODE.MODE_CM == coexMode))
                {
                    m_bIsPrimaryCU = false;
                    SendEvent("WiMAXSP.OnIntelCUIsNotInControl");
                }
            }
            else
            {
                // Application does not have the Primary_CU privilege and
                // it gained it
                if ((WIMAX_API_PRIVILEGE.WIMAX_API_PRIVILEGE_READ_WRITE == deviceId.privilege) ||
                    (WIMAX_API_COEXISTENCE_MODE.MODE_XOR == coexMode))
                {
                    m_bIsPrimaryCU = true;
                    SendEvent("WiMAXSP.OnIntelCUIsInControl");
                }
            }
        }

        /// <summary>
        /// OnDeviceInsertedRemovedCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="devicePresent"></param>
        public void OnDeviceInsertedRemovedCB(ref WIMAX_API_DEVICE_ID pDeviceId,
                                              bool devicePresent)
        {
            if (devicePresent)
            {
                LogSDKEventToFile(">>>>> Inside OnDeviceInsertedRemovedCB - The device was inserted.");
            }
            else
            {
                LogSDKEventToFile(">>>>> Inside OnDeviceInsertedRemovedCB - The device was removed.");
            }

            // device was inserted
            if (devicePresent && (AdaptersCache.GetAdapter() == null))
            {
                // cache the old state
                bool bPreviousSDKState = m_bIsSDKReady;

                //  OpenDevice and related operations
                OpenDevice();

                // An insertion is handled only when no adapter is cached. OnWiMAXIsReady is sent
                // only when OpenDevice turned the ready flag from false to true, so an insertion
                // while already ready stays silent. The adapter cache is then filled again,
                // replacing any adapter OpenDevice had added.
                if (m_bIsSDKReady && (bPreviousSDKState != m_bIsSDKReady))
                {
                    AddAdapterToAdaptersCache();
                    SendEvent("WiMAXSP.OnWiMAXIsReady");
                }
            }
            // device was removed
            else if (!devicePresent && (AdaptersCache.GetAdapter() != null))
            {
                // A removal is handled only when an adapter is cached. The flags drop before the
                // event, so a handler reading IsSDKReady sees false. The subscription flag is
                // kept, so a reinsertion skips resubscribing.
                m_bIsSDKReady = false;
                m_bDeviceOpened = false;

                // The event is raised while the adapter is still in the cache; the device is
                // closed last.
                SendEvent("WiMAXSP.OnWiMAXIsNotReady");
                AdaptersCache.RemoveAdapter();
                wmxSDK_Functions.WiMaxDeviceClose(ref m_deviceId);
            }
        }

        /// <summary>
        /// OnPackageUpdateCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="packageUpdate"></param>
        public void OnPackageUpdateCB(ref WIMAX_API_DEVICE_ID pDeviceId,
                                      WIMAX_API_PACK_UPDATE packageUpdate)
        {
            // Each listed SDK update maps to one APDOEventType, sent as the single event
            // parameter. Values not listed are dropped without an event.
            switch (packageUpdate)
            {
                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_FOTA_COMPLETE:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_FOTA);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_SPL_COMPLETE:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_SPL);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_TIMEZONE_CHANGE:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_TIMEZONE);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_DEFER_COMPLETE:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_DEFER);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_IDLE:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_IDLE);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_OPERATOR_DATA_UPDATED:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_OPERATORDATA);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_FIRMWARE_UPDATED:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_FIRMWAREUPDATED);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_DOWNLOADING:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_DOWNLOADING);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_READY:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_READY);
                    break;

                case WIMAX_API_PACK_UPDATE.WIMAX_API_PACK_UPDATE_OPERATOR_CMD_REJECTED:
                    SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_CMDREJECTED);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// OnProvisioningOperationCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="provisoningOperation"></param>
        /// <param name="contactType"></param>
        public void OnProvisioningOperationCB(ref WIMAX_API_DEVICE_ID pDeviceId,
                                              WIMAX_API_PROV_OPERATION provisoningOperation,
                                              ushort contactType)
        {
            // Each listed provisioning operation maps to its APDOEventType. Only the
            // trigger-contact case adds a second parameter, and unlisted values raise nothing.
            switch (provisoningOperation)
            {
                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_NEW:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_NEW);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_NEW_RENEW:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_NEW_RENEW);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_RENEW_DM_SUBSC:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_RENEW_DM_SUBSC);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_RENEW_DM_PROV:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_RENEW_DM_PROV);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_RENEW:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_RENEW);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_DM_SUBSC:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_DM_SUBSC);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_DM_PROV:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_DM_PROV);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_UPDATE:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_UPDATE);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_NONE:
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_NONE);
                    break;

                case WIMAX_API_PROV_OPERATION.WIMAX_API_PROV_OPERATION_CFG_UPDATE_TRIGGER_CONTACT:
                    // The boxed contact type is never null, so SendEvent always sends both
                    // parameters here, even when the contact type is 0.
                    SendEvent("WiMAXSP.OnAPDOProvisioningOperation", APDOEventType.APDOEventType_CONTACT, contactType);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// OnErrorReportCB
        /// </summary>
        /// <param name="pDeviceId"></param>
        /// <param name="isPipeReady"></param>
        /// <param name="hostErrInd"></param>
        public void OnErrorReportCB(ref WIMAX_API_DEVICE_ID pDeviceId, bool isPipeReady,
                                    WIMAX_API_ERROR_REPORT_EX hostErrInd)
        {
            // isPipeReady is not read. Only the two codes are kept, and no event is raised.
            LogSDKEventToFile(">>>>> Inside OnErrorReportCB - major " + hostErrInd.hostErrIndiMajor + ", minor " + hostErrInd.hostErrIndiMinor + ".");
            m_lastMajorErrorCode = hostErrInd.hostErrIndiMajor;
            m_lastMinorErrorCode = hostErrInd.hostErrIndiMinor;
        }

        /// <summary>
        /// ApdoFumoSimulatorTriggerProvisioning - acts as if the SDK reported the operation
        /// </summary>
        /// <param name="provisioningOperation"></param>
        public void ApdoFumoSimulatorTriggerProvisioning(WIMAX_API_PROV_OPERATION provisioningOperation)
        {
            // Runs the real callback with this instance's device id, so the simulated operation
            // reaches listeners in the same way as an SDK report, with a contact type of 0.
            OnProvisioningOperationCB(ref m_deviceId, provisioningOperation, 0);
        }

        /// <summary>
        /// ApdoFumoSimulatorTriggerPackageUpdate - acts as if the SDK reported the package update
        /// </summary>
        /// <param name="packageUpdate"></param>
        public void ApdoFumoSimulatorTriggerPackageUpdate(WIMAX_API_PACK_UPDATE packageUpdate)
        {
            // Goes through the same mapping as a real update, so an unlisted value raises nothing
            // here too.
            OnPackageUpdateCB(ref m_deviceId, packageUpdate);
        }

        /// <summary>
        /// ApdoFumoSimulatorTriggerPackageDownloadProgress - a package download at the given percent
        /// </summary>
        /// <param name="percentComplete"></param>
        public void ApdoFumoSimulatorTriggerPackageDownloadProgress(uint percentComplete)
        {
            // Sends DOWNLOADING with the percentage as a second parameter. OnPackageUpdateCB never
            // produces that shape, since it sends the type alone.
            SendEvent("WiMAXSP.OnAPDOPackageUpdate", APDOEventType.APDOEventType_DOWNLOADING, percentComplete);
        }

        /// <summary>
        /// ApdoFumoSimulatorTriggerHostErrorIndication - acts as if the SDK reported the error
        /// </summary>
        /// <param name="isPipeReady"></param>
        /// <param name="hostErrInd"></param>
        public void ApdoFumoSimulatorTriggerHostErrorIndication(bool isPipeReady, WIMAX_API_ERROR_REPORT_EX hostErrInd)
        {
            // Goes through OnErrorReportCB, so the simulated codes replace LastMajorErrorCode and
            // LastMinorErrorCode.
            OnErrorReportCB(ref m_deviceId, isPipeReady, hostErrInd);
        }

        /// <summary>
        /// Property to store the exception, if any, that has occurred in the publisher
        /// </summary>
        public Exception LastUnhandledException
        {
            get { return m_lastException; }
        }

        /// <summary>
        /// InitializeStack
        /// </summary>
        /// <returns>int</returns>
        public int InitializeStack()
        {
            // The flags are reset before the lock is taken. With m_bSubscribedForCallbacks false,
            // OpenDevice subscribes the callbacks again.
            m_bIsSDKReady = false;
            m_bIsPrimaryCU = true;
            m_bDeviceOpened = false;
            m_bSubscribedForCallbacks = false;

            lock (this)
            {
                try
                {
                    LogSDKEventToFile("Inside InitializeStack");

                    // A fresh device id replaces any earlier handle, so the privilege and the
                    // device index start from their default values.
                    m_deviceId = new WIMAX_API_DEVICE_ID();

                    // open the WiMAX API handle
                    m_deviceId.privilege = WIMAX_API_PRIVILEGE.WIMAX_API_PRIVILEGE_READ_WRITE;
                    // Read-write is tried first. If it fails, that attempt is closed and the API
                    // is reopened read-only, and only the read-only result decides what follows.
                    WIMAX_API_RET result = wmxSDK_Functions.WiMaxAPIOpen(ref m_deviceId);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        // Falling back to read-only lowers the primary flag. OpenDevice's
                        // coexistence check never raises it again; only OnCoexistenceModeUpdateCB
                        // can.
                        m_bIsPrimaryCU = false;
                        wmxSDK_Functions.WiMaxAPIClose(ref m_deviceId);

                        m_deviceId.privilege = WIMAX_API_PRIVILEGE.WIMAX_API_PRIVILEGE_READ_ONLY;
                        result = wmxSDK_Functions.WiMaxAPIOpen(ref m_deviceId);
                    }

                    // if no errors occurred, set up callback
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == result)
                    {
                        // set up our device insertion/removal event callback
                        m_deviceInsertedRemovedCB = new IndDeviceInsertRemove(OnDeviceInsertedRemovedCB);
                        // Insertion events are subscribed before the device is opened, so a device
                        // that appears later still reaches OnDeviceInsertedRemovedCB and is opened
                        // there.
                        result = wmxSDK_Callbacks.SubscribeDeviceInsertRemove(ref m_deviceId,
                                                                              m_deviceInsertedRemovedCB);

                        if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == result)
                        {
                            // OpenDevice's result is ignored. When no device is present yet, it
                            // leaves IsSDKReady false and the insertion callback finishes the job.
                            OpenDevice();
                        }
                    }
                    // Success is returned even when both opens, the subscription or OpenDevice
                    // failed. Callers learn readiness only through IsSDKReady and the OnWiMAXIsReady
                    // event, not from this value.
                    return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
                }
                catch (Exception theException)
                {
                    // The catch leaves the SDK marked not ready and records the exception for
                    // LastUnhandledException.
                    m_bIsSDKReady = false;
                    m_lastException = theException;
                    return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
                }
            }
        }

        /// <summary>
        /// UninitializeStack
        /// </summary>
        private void UninitializeStack()
        {
            // Teardown order: the ten device callbacks are dropped first, then the device closes,
            // then insert/remove notification stops, and the API handle closes last. No result
            // code is checked, so every step runs even if an earlier one failed.
            LogSDKEventToFile("Inside UninitializeStack");

            // unsubscribe to the callbacks
            UnsubscribeToCallbacks();

            // close the device
            wmxSDK_Functions.WiMaxDeviceClose(ref m_deviceId);

            wmxSDK_Callbacks.UnsubscribeDeviceInsertRemove(ref m_deviceId);

            // close the WiMAX API handle
            wmxSDK_Functions.WiMaxAPIClose(ref m_deviceId);
        }

        /// <summary>
        /// GetSDKVersion
        /// </summary>
        /// <returns>any string</returns>
        public string GetSDKVersion()
        {
            LogSDKEventToFile("Inside GetSDKVersion");
            String theSDKVersion = "";

            // m_deviceId is read without the lock. The length check means an apiVersion that is
            // not four bytes wide yields an empty string.
            byte[] buffer = System.BitConverter.GetBytes(m_deviceId.apiVersion);
            if (buffer.Length == 4)
            {
                // GetBytes has endianess issues
                if (0 != buffer[3])
                {
                    theSDKVersion += Convert.ToString(buffer[3]);
                }

                // The string is the top byte (only when non-zero), byte 2, a dot, then bytes 0 and
                // 1, each in decimal. For bytes {1, 5, 2, 0} this gives "2.15"; with buffer[3]
                // equal to 1 it gives "12.15".
                theSDKVersion += Convert.ToString(buffer[2]);
                theSDKVersion += ".";
                theSDKVersion += Convert.ToString(buffer[0]);
                theSDKVersion += Convert.ToString(buffer[1]);
            }

            return theSDKVersion;
        }

        /// <summary>
        /// StartWideScan - clear the ntwk cache & update it with the scan results
        /// </summary>
        /// <returns>int</returns>
        public int StartWideScan()
        {
            LogSDKEventToFile("Inside StartWideScan");

            try
            {
                lock (this)
                {
                    // The start message and OnWideScanStart go out before the scan is queued, so
                    // listeners see the start before any completion or error from
                    // DoAsyncStartScan.
                    int scanStartMessage = RegisterWindowMessage("INTEL_WIMAXCU_SCANSTART");
                    PostMessage((IntPtr)0xffff, scanStartMessage, 0, 0);
                    SendEvent("WiMAXSP.OnWideScanStart");
                    // The boxed true selects the wide scan in DoAsyncStartScan. A success return
                    // only means the work was queued; the scan result arrives later through
                    // OnScanComplete or OnAsyncError.
                    System.Threading.ThreadPool.QueueUserWorkItem(
                        new System.Threading.WaitCallback(this.DoAsyncStartScan), true);
                }
            }

            catch (Exception theException)
            {
                // Only an exception while posting, raising or queuing lands here. Errors from the
                // scan itself come later as events.
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// StartPreferredScan
        /// </summary>
        /// <returns></returns>
        public int StartPreferredScan()
        {
            LogSDKEventToFile("Inside StartPreferredScan");

            try
            {
                lock (this)
                {
                    //Post a message informing that a scan is starting
                    int scanStartMessage = RegisterWindowMessage("INTEL_WIMAXCU_SCANSTART");
                    PostMessage((IntPtr)0xffff, scanStartMessage, 0, 0);
                    // This is also the event OnDeviceStatusChangedCB raises when the device enters
                    // Scanning in AUTO or MANUAL mode, so a requested preferred scan can produce
                    // it twice.
                    SendEvent("WiMAXSP.OnPreferredScanStart");
                    // The boxed false selects the preferred scan.
                    System.Threading.ThreadPool.QueueUserWorkItem(
                        new System.Threading.WaitCallback(this.DoAsyncStartScan), false);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// Wide & Preferred scan callbacks are async operations so we need to use
        /// another thread to actually issue the scan. 
        /// </summary>
        /// <param name="obj"></param>
        private void DoAsyncStartScan(object obj)
        {
            LogSDKEventToFile("Inside DoAsyncStartScan");

            // Unboxes the flag queued by StartWideScan or StartPreferredScan.
            bool bWideScan = (bool)obj;

            WIMAX_API_RET status = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
            // Runs on a pool thread without lock(this), so the SDK call does not block other
            // callers; only the error report below takes the lock, through SendEvent.
            if (bWideScan)
            {
                status = wmxSDK_Functions.CmdNetworkSearchWideScan(ref m_deviceId);
            }
            else
            {
                status = wmxSDK_Functions.CmdNetworkSearchPreferredScan(ref m_deviceId);
            }

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                int ErrorCode = LookupErrorCode(status);
                if (0 != ErrorCode)
                {
                    // On failure the scan-complete message is still broadcast, so a listener that
                    // saw the start message is not left waiting. OnAsyncError then carries the
                    // mapped code with OperationThatFailed.Scan.
                    int scanCompleteMessage = RegisterWindowMessage("INTEL_WIMAXCU_SCANCOMPLETE"); PostMessage((IntPtr)0xffff, scanCompleteMessage, 0, 0);
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Scan);
                }
            }
        }

        /// <summary>
        /// StopScan
        /// </summary>
        /// <returns>int</returns>
        public int StopScan()
        {
            LogSDKEventToFile("Inside StopScan");

            try
            {
                lock (this)
                {
                    // OnStopScanStart is raised before queuing. OnStopScanComplete or OnAsyncError
                    // follows from DoAsyncStopScan.
                    SendEvent("WiMAXSP.OnStopScanStart");
                    System.Threading.ThreadPool.QueueUserWorkItem(
                        new System.Threading.WaitCallback(this.DoAsyncStopScan));
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// DoAsyncStopScan
        /// </summary>
        /// <param name="obj"></param>
        private void DoAsyncStopScan(object obj)
        {
            LogSDKEventToFile("Inside DoAsyncStopScan");

            // Stopping completes here rather than in a callback: success raises OnStopScanComplete
            // directly.
            WIMAX_API_RET status = wmxSDK_Functions.CmdStopSearch(ref m_deviceId);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                int ErrorCode = LookupErrorCode(status);
                if (0 != ErrorCode)
                {
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.StopScan);
                }
            }
            else
            {
                SendEvent("WiMAXSP.OnStopScanComplete");
            }
        }

        /// <summary>
        /// StopConnect - a connect under way is stopped by disconnecting
        /// </summary>
        /// <returns>int</returns>
        public int StopConnect()
        {
            LogSDKEventToFile("Inside StopConnect");

            try
            {
                lock (this)
                {
                    // StopConnect and Disconnect both end in CmdDisconnectFromNetwork. They differ
                    // only in their events: this path reports OnStopConnectComplete or a
                    // StopConnect error.
                    SendEvent("WiMAXSP.OnStopConnectStart");
                    System.Threading.ThreadPool.QueueUserWorkItem(
                        new System.Threading.WaitCallback(this.DoAsyncStopConnect));
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// DoAsyncStopConnect
        /// </summary>
        /// <param name="obj"></param>
        private void DoAsyncStopConnect(object obj)
        {
            LogSDKEventToFile("Inside DoAsyncStopConnect");

            // Success raises OnStopConnectComplete at once, from the pool thread.
            WIMAX_API_RET status = wmxSDK_Functions.CmdDisconnectFromNetwork(ref m_deviceId);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                int ErrorCode = LookupErrorCode(status);
                if (0 != ErrorCode)
                {
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.StopConnect);
                }
            }
            else
            {
                SendEvent("WiMAXSP.OnStopConnectComplete");
            }
        }

        /// <summary>
        /// GetRadioState
        /// </summary>
        /// <param name="bSwRadioState"></param>
        /// <param name="bHwRadioState"></param>
        /// <returns>int</returns>
        public int GetRadioState(ref bool bSwRadioState, ref bool bHwRadioState)
        {
            LogSDKEventToFile("Inside GetRadioState");
            // Both outputs start false, so a failed status read reports both radios off while
            // returning the mapped error.
            bSwRadioState = false;
            bHwRadioState = false;

            try
            {
                lock (this)
                {
                    // These starting values are overwritten by a successful GetDeviceStatus and
                    // are not used otherwise.
                    WIMAX_API_DEVICE_STATUS deviceStatus = WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized;
                    WIMAX_API_CONNECTION_PROGRESS_INFO connectionInfo = WIMAX_API_CONNECTION_PROGRESS_INFO.WIMAX_API_STATUS_Unknown;

                    WIMAX_API_RET result = wmxSDK_Functions.GetDeviceStatus(ref m_deviceId,
                                                                            ref deviceStatus,
                                                                            ref connectionInfo);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == result)
                    {
                        // RF_OFF_SW and RF_OFF_HW_SW count as software radio off, RF_OFF_HW and
                        // RF_OFF_HW_SW as hardware radio off. Every other status, including
                        // UnInitialized, counts as on.
                        bSwRadioState = !((WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_SW == deviceStatus) ||
                                          (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW == deviceStatus));
                        bHwRadioState = !((WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW == deviceStatus) ||
                                          (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW == deviceStatus));
                    }
                    else
                    {
                        return LookupErrorCode(result);
                    }
                }
            }

            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// SetRadioState
        /// </summary>
        /// <param name="bRadioState"></param>
        /// <returns>int</returns>
        public int SetRadioState(bool bRadioState)
        {
            LogSDKEventToFile("Inside SetRadioState");
            try
            {
                lock (this)
                {
                    // The matching completion comes later. OnRadioOnComplete comes from
                    // OnRadioStateChangedCB for on, and OnRadioOffComplete from an RF_OFF device
                    // status for off. A rejected command gives OnAsyncError instead.
                    SendEvent(bRadioState ? "WiMAXSP.OnRadioOnStart" : "WiMAXSP.OnRadioOffStart");
                    System.Threading.ThreadPool.QueueUserWorkItem(
                        new System.Threading.WaitCallback(this.DoAsyncSetRadioState),
                        bRadioState);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetNetworkList
        /// </summary>
        /// <param name="wmxNetworkList"></param>
        /// <returns>int</returns>
        public int GetNetworkList(ref List<WiMAXNetwork> wmxNetworkList)
        {
            LogSDKEventToFile("Inside GetNetworkList");

            // The caller's list is emptied first, so after a failed refresh it comes back empty
            // rather than with old entries. A null list is left null.
            if (wmxNetworkList != null)
            {
                wmxNetworkList.Clear();
            }

            try
            {
                lock (this)
                {
                    // The cache is rebuilt from the SDK on every call. On success the ref is
                    // pointed at the list NetworksCache returns, replacing the list the caller
                    // passed in.
                    WIMAX_API_RET result = this.RefreshNetworksCache();
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    // retrieve the network list from the static Networks class
                    wmxNetworkList = NetworksCache.GetNetworks();
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// Connect
        /// </summary>
        /// <param name="wmxNetwork"></param>
        /// <returns>int</returns>
        public int Connect(WiMAXNetwork wmxNetwork)
        {
            LogSDKEventToFile("Inside Connect");
            try
            {
                lock (this)
                {
                    // Connect and Activate queue the same work, since DoAsyncConnect chooses
                    // profile or NSP name from the network's Activated flag. No start event is
                    // sent here; OnConnectStart comes from the first Connecting device status.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.DoAsyncConnect), wmxNetwork);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }
            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// Activate
        /// </summary>
        /// <param name="wmxNetwork"></param>
        /// <returns>int</returns>
        public int Activate(WiMAXNetwork wmxNetwork)
        {
            LogSDKEventToFile("Inside Activate");
            try
            {
                lock (this)
                {
                    // Same path as Connect, so the two public names behave identically.
                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.DoAsyncConnect), wmxNetwork);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// DoAsyncConnect
        /// (Connect() and Activate() are async operations so we need to use other thread 
        /// to actually issue the connect & activate).
        /// </summary>
        /// <param name="obj"></param>
        private void DoAsyncConnect(object obj)
        {
            LogSDKEventToFile("Inside DoAsyncConnect");

            WiMAXNetwork theNetwork = obj as WiMAXNetwork;
            uint profileId = 0;
            string theNSPname = "";
            // An activated network connects by profile id with an empty NSP name; any other
            // connects by NSP name with profile id 0. Example: Activated with ProfileId 7 sends
            // ("", 7); not activated with NSPName "X" sends ("X", 0).
            if (theNetwork.Activated) profileId = theNetwork.ProfileId;
            else theNSPname = theNetwork.NSPName;
            // Both fields are set before the command, so a Connecting status that arrives while
            // CmdConnectToNetwork is still running already sees the request.
            m_connectingWmxNetwork = theNetwork;
            m_bConnectRequested = true;
            LogSDKEventToFile("" + "Connect parameters: nspName~" + theNSPname + "~profileId~" + profileId.ToString() + "~");
            WIMAX_API_RET status = wmxSDK_Functions.CmdConnectToNetwork(ref m_deviceId, theNSPname, profileId, null);
           
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                // A rejected command clears the flag, so a later Connecting status is not
                // attributed to this request.
                m_bConnectRequested = false;
                int ErrorCode = LookupErrorCode(status);
                if (0 != ErrorCode)
                {
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Connect);
                }
            }
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        /// <param name="wmxNetwork"></param>
        /// <returns>int</returns>
        public int Disconnect(WiMAXNetwork wmxNetwork)
        {
            LogSDKEventToFile("Inside Disconnect");

            try
            {
                lock (this)
                {
                    // OnDisconnectStart goes out here. The completion event comes from
                    // OnNetworkDisconnectedCB, and DoAsyncDisconnect itself reports only failures.
                    SendEvent("WiMAXSP.OnDisconnectStart");
                    System.Threading.ThreadPool.QueueUserWorkItem(
                        new System.Threading.WaitCallback(this.DoAsyncDisconnect), wmxNetwork);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// DoAsyncDisconnect
        /// </summary>
        /// <param name="obj"></param>
        private void DoAsyncDisconnect(object obj)
        {
            LogSDKEventToFile("Inside DoAsyncDisconnect");

            WIMAX_API_RET status = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
            // CmdDisconnectFromNetwork takes only the device id, so it acts on whatever connection
            // the device has.
            status = wmxSDK_Functions.CmdDisconnectFromNetwork(ref m_deviceId);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                int ErrorCode = LookupErrorCode(status);
                if (0 != ErrorCode)
                {
                    SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.Disconnect);
                }
            }
        }

        /// <summary>
        /// DoAsyncSetRadioState
        /// </summary>
        /// <param name="obj"></param>
        private void DoAsyncSetRadioState(object obj)
        {
            LogSDKEventToFile("Inside DoAsyncSetRadioState");
            bool bRadioState = (bool)obj;
            // true maps to RF_ON and false to RF_OFF.
            WIMAX_API_RF_STATE powerState = WIMAX_API_RF_STATE.WIMAX_API_RF_OFF;
            if (bRadioState)
            {
                powerState = WIMAX_API_RF_STATE.WIMAX_API_RF_ON;
            }

            WIMAX_API_RET status = wmxSDK_Functions.CmdControlPowerManagement(ref m_deviceId, powerState);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                // The failure is tagged RadioOn or RadioOff to match the request, and only a
                // non-zero mapped code is reported.
                int ErrorCode = LookupErrorCode(status);
                if (bRadioState)
                {
                    if (0 != ErrorCode)
                    {
                        SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.RadioOn);
                    }
                }
                else
                {
                    if (0 != ErrorCode)
                    {
                        SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.RadioOff);
                    }
                }
            }
        }

        /// <summary>
        /// GetAdapter
        /// </summary>
        /// <param name="adapter"></param>
        /// <returns>int</returns>
        public int GetAdapter(ref WiMAXAdapter adapter)
        {
            LogSDKEventToFile("Inside GetAdapter");
            // Assigned first, so the caller gets a blank adapter rather than null if the cache
            // read below throws.
            adapter = new WiMAXAdapter();

            try
            {
                lock (this)
                {
                    if (AdaptersCache.GetAdapter() != null)
                    {
                        // The cached adapter's radio flags are refreshed from the device, on the
                        // object the cache returns, before it is handed out.
                        SetAdapterRadioState(AdaptersCache.GetAdapter());
                    }
                    // retrieve the adapter from the adapters cache
                    adapter = AdaptersCache.GetAdapter();
                    // With no adapter cached, the caller still gets a new blank adapter and
                    // success.
                    if (adapter == null)
                    {
                        adapter = new WiMAXAdapter();
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetConnectedNetwork
        /// </summary>
        /// <param name="connectedWmxNetwork"></param>
        /// <returns>int</returns>
        public int GetConnectedNetwork(ref WiMAXNetwork connectedWmxNetwork)
        {
            LogSDKEventToFile("Inside GetConnectedNetwork");

            try
            {
                lock (this)
                {
                    // The helper returns success with a null network when the device reports no
                    // connected NSP, so null with success means not connected.
                    WIMAX_API_RET result = GetConnectedNetworkHelper(ref connectedWmxNetwork);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                // Cleared on an exception, so the caller never receives a partly filled network.
                connectedWmxNetwork = null;
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetConnectingNetwork - the network last passed to Connect or Activate
        /// </summary>
        /// <param name="connectingWmxNetwork"></param>
        /// <returns>int</returns>
        public int GetConnectingNetwork(ref WiMAXNetwork connectingWmxNetwork)
        {
            LogSDKEventToFile("Inside GetConnectingNetwork");
            // No lock and no SDK call. It returns the network of the latest Connect or Activate,
            // which is null before the first one and is not cleared when that connect fails or
            // ends.
            connectingWmxNetwork = m_connectingWmxNetwork;

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// SetRoamingMode
        /// </summary>
        /// <param name="roamingMode"></param>
        /// <returns>int</returns>
        public int SetRoamingMode(WIMAX_API_ROAMING_MODE roamingMode)
        {
            LogSDKEventToFile("Inside SetRoamingMode");

            try
            {
                lock (this)
                {
                    // One SDK call under lock(this). A non-success result returns the mapped code,
                    // and an exception returns UnexpectedError and is kept for
                    // LastUnhandledException.
                    WIMAX_API_RET result = wmxSDK_Functions.SetRoamingMode(ref m_deviceId,
                                                                           roamingMode);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }

            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// SetConnectionMode
        /// </summary>
        /// <param name="connectionMode"></param>
        /// <returns>int</returns>
        public int SetConnectionMode(WIMAX_API_CONNECTION_MODE connectionMode)
        {
            LogSDKEventToFile("Inside SetConnectionMode");

            try
            {
                lock (this)
                {
                    // The mode is set first. Only when the SDK accepts it is the connection-mode
                    // window message broadcast, so the broadcast announces only accepted changes.
                    WIMAX_API_RET result = wmxSDK_Functions.SetConnectionMode(ref m_deviceId,
                                                                              connectionMode);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                    // let the connection manager know that the connection mode has changed
                    int connectionModeMessage = RegisterWindowMessage("INTEL_WIMAXCU_SETCONNECTIONMODE"); PostMessage((IntPtr)0xffff, connectionModeMessage, 0, 0);
                }
            }

            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetRoamingMode
        /// </summary>
        /// <param name="roamingMode"></param>
        /// <returns>int</returns>
        public int GetRoamingMode(ref WIMAX_API_ROAMING_MODE roamingMode)
        {
            LogSDKEventToFile("Inside GetRoamingMode");

            try
            {
                lock (this)
                {
                    WIMAX_API_RET result = wmxSDK_Functions.GetRoamingMode(ref m_deviceId,
                                                                           ref roamingMode);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }

            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetConnectionMode
        /// </summary>
        /// <param name="connectionMode"></param>
        /// <returns>int</returns>
        public int GetConnectionMode(ref WIMAX_API_CONNECTION_MODE connectionMode)
        {
            LogSDKEventToFile("Inside GetConnectionMode");

            try
            {
                lock (this)
                {
                    // OnDeviceStatusChangedCB also calls this while handling Scanning, from the
                    // SDK callback thread.
                    WIMAX_API_RET result = wmxSDK_Functions.GetConnectionMode(ref m_deviceId,
                                                                              ref connectionMode);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetScanMode
        /// </summary>
        /// <param name="scanMode"></param>
        /// <returns>int</returns>
        public int GetScanMode(ref WIMAX_API_SCAN_MODE scanMode)
        {
            LogSDKEventToFile("Inside GetScanMode");

            try
            {
                lock (this)
                {
                    // GetScanMode and SetScanMode call the SDK's search-mode functions under the
                    // scan-mode name.
                    WIMAX_API_RET result = wmxSDK_Functions.GetSearchMode(ref m_deviceId,
                                                                          ref scanMode);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// SetScanMode
        /// </summary>
        /// <param name="scanMode"></param>
        /// <returns>int</returns>
        public int SetScanMode(WIMAX_API_SCAN_MODE scanMode)
        {
            LogSDKEventToFile("Inside SetScanMode");

            try
            {
                lock (this)
                {
                    WIMAX_API_RET result = wmxSDK_Functions.SetSearchMode(ref m_deviceId,
                                                                          scanMode);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetDeviceStatus
        /// </summary>
        /// <param name="deviceStatus"></param>
        /// <param name="connectionProgressInfo"></param>
        /// <returns>int</returns>
        public int GetDeviceStatus(ref WIMAX_API_DEVICE_STATUS deviceStatus,
                                   ref WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo)
        {
            LogSDKEventToFile("Inside GetDeviceStatus");

            try
            {
                lock (this)
                {
                    // Passes the caller's refs straight to the SDK. Unlike
                    // OnDeviceStatusChangedCB, it raises no events and does not touch
                    // m_previousDeviceStatus.
                    WIMAX_API_RET result = wmxSDK_Functions.GetDeviceStatus(ref m_deviceId,
                                                                            ref deviceStatus,
                                                                            ref connectionProgressInfo);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetConnectionTime
        /// </summary>
        /// <param name="numSecondsConnected"></param>
        /// <returns>int</returns>
        public int GetConnectionTime(ref int numSecondsConnected)
        {
            LogSDKEventToFile("Inside GetConnectionTime");

            try
            {
                lock (this)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with ties to even: 59.5
                    // becomes 60 and 60.5 also becomes 60. A value beyond the int range throws and
                    // is returned as UnexpectedError.
                    double numSeconds = 0;
                    WIMAX_API_RET result = wmxSDK_Functions.GetConnectionTime(ref m_deviceId,
                                                                              ref numSeconds);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    numSecondsConnected = Convert.ToInt32(numSeconds);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetNetworkEvent
        /// </summary>
        /// <param name="networkEvent"></param>
        /// <returns>int</returns>
        public int GetNetworkEvent(ref WIMAX_API_NW_EVENT networkEvent)
        {
            LogSDKEventToFile("Inside GetNetworkEvent");

            try
            {
                lock (this)
                {
                    WIMAX_API_RET result = wmxSDK_Functions.GetNetworkEvent(ref m_deviceId,
                                                                            ref networkEvent);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetSecurityStatus
        /// </summary>
        /// <param name="securityStatus"></param>
        /// <returns>int</returns>
        public int GetSecurityStatus(ref WIMAX_API_SECURITY_COMPOUND securityStatus)
        {
            LogSDKEventToFile("Inside GetSecurityStatus");

            try
            {
                lock (this)
                {
                    // This is the same query FillConnectedNetworkObject uses to fill the
                    // connection's security flags.
                    WIMAX_API_RET result = wmxSDK_Functions.GetSecurityStatus(ref m_deviceId,
                                                                              ref securityStatus);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetCustomerSupportInfoForNetwork
        /// </summary>
        /// <param name="nspName"></param>
        /// <param name="contactInfoList"></param>
        /// <returns>int</returns>
        public int GetCustomerSupportInfoForNetwork(string nspName, ref List<WIMAX_API_CONTACT_INFO> contactInfoList)
        {
            LogSDKEventToFile("Inside GetCustomerSupportInfoForNetwork");

            try
            {
                lock (this)
                {
                    // Returns every contact entry unfiltered, unlike
                    // GetSubscriptionPortalInfoForNetwork.
                    WIMAX_API_RET result = wmxSDK_Functions.GetContactInformation(ref m_deviceId, nspName,
                                                                                  ref contactInfoList);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetSubscriptionPortalInfoForNetwork
        /// </summary>
        /// <param name="nspName"></param>
        /// <param name="contactType"></param>
        /// <param name="contactInfoList"></param>
        /// <returns>int</returns>
        public int GetSubscriptionPortalInfoForNetwork(string nspName, ushort contactType,
                                                       ref List<WIMAX_API_CONTACT_INFO> contactInfoList)
        {
            LogSDKEventToFile("Inside GetSubscriptionPortalInfoForNetwork");

            try
            {
                lock (this)
                {
                    // The full contact list for the NSP is read first and then filtered by type.
                    List<WIMAX_API_CONTACT_INFO> allContactInfo = null;
                    WIMAX_API_RET result = wmxSDK_Functions.GetContactInformation(ref m_deviceId, nspName,
                                                                                  ref allContactInfo);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    // Only the entries of the asked contact type are handed out.
                    contactInfoList = new List<WIMAX_API_CONTACT_INFO>();
                    // Example: entries of types 1, 2 and 1 with contactType 1 give a list of the
                    // first and third entries. No match gives an empty list, not null.
                    foreach (WIMAX_API_CONTACT_INFO contactInfo in allContactInfo)
                    {
                        if (contactInfo.contactType == contactType)
                            contactInfoList.Add(contactInfo);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetPreferredProfiles
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>int</returns>
        public int GetPreferredProfiles(ref List<WIMAX_API_PROFILE_INFO> profileList)
        {
            LogSDKEventToFile("Inside GetPreferredProfiles");

            try
            {
                lock (this)
                {
                    // This is the same SDK list FillProfileObject checks when it marks a network's
                    // profile preferred.
                    WIMAX_API_RET result = wmxSDK_Functions.GetPreferredProfiles(ref m_deviceId,
                                                                                 ref profileList);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// SetPreferredProfiles
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>int</returns>
        public int SetPreferredProfiles(List<WIMAX_API_PROFILE_INFO> profileList)
        {
            LogSDKEventToFile("Inside SetPreferredProfiles");

            try
            {
                lock (this)
                {
                    // No cache is rebuilt here, so IsPreferredProfile on cached networks changes
                    // only at the next refresh or property check.
                    WIMAX_API_RET result = wmxSDK_Functions.SetPreferredProfiles(ref m_deviceId,
                                                                                 profileList);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// ResetToFactorySettings
        /// </summary>
        /// <returns>int</returns>
        public int ResetToFactorySettings()
        {
            LogSDKEventToFile("Inside ResetToFactorySettings");

            try
            {
                lock (this)
                {
                    // No event follows and neither cache is refreshed, whatever the reset changes
                    // on the device.
                    WIMAX_API_RET result = wmxSDK_Functions.CmdResetToFactorySettings(ref m_deviceId);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// RestoreBackupProvisioningDatabase
        /// </summary>
        /// <returns>int</returns>
        public int RestoreBackupProvisioningDatabase()
        {
            LogSDKEventToFile("Inside RestoreBackupProvisioningDatabase");

            try
            {
                lock (this)
                {
                    WIMAX_API_RET result = wmxSDK_Functions.CmdRestoreBackupProvisioningDatabase(ref m_deviceId);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// ResetWiMAXDevice
        /// </summary>
        /// <returns>int</returns>
        public int ResetWiMAXDevice()
        {
            LogSDKEventToFile("Inside ResetWiMAXDevice");

            try
            {
                lock (this)
                {
                    // As with the factory reset, no event or cache update follows the command.
                    WIMAX_API_RET result = wmxSDK_Functions.CmdResetWimaxDevice(ref m_deviceId);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetProfileList
        /// </summary>
        /// <param name="profileList"></param>
        /// <returns>int</returns>
        public int GetProfileList(ref List<WIMAX_API_PROFILE_INFO> profileList)
        {
            LogSDKEventToFile("Inside GetProfileList");

            try
            {
                lock (this)
                {
                    // LookupProfileId reads this list to find the profile id for the connected
                    // NSP.
                    WIMAX_API_RET result = wmxSDK_Functions.GetSelectProfileList(ref m_deviceId,
                                                                                 ref profileList, true);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// DeprovisionProfile
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns>int</returns>
        public int DeprovisionProfile(uint profileId)
        {
            LogSDKEventToFile("Inside DeprovisionProfile");

            try
            {
                lock (this)
                {
                    WIMAX_API_RET result = wmxSDK_Functions.CmdDeprovisionProfile(ref m_deviceId,
                                                                                  profileId);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    // The event is raised directly through Eventing with no parameters, still
                    // under lock(this), and only after the SDK accepted the deprovisioning.
                    object[] eventParams = { };
                    Eventing.GenerateSPEvent("WiMAXSP.OnProfileDeprovisioned", this, eventParams);
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// GetSubscriptionPortalURL
        /// </summary>
        /// <param name="nspName"></param>
        /// <param name="contactType"></param>
        /// <param name="portalURL"></param>
        public void GetSubscriptionPortalURL(string nspName, ushort contactType, ref string portalURL)
        {
            LogSDKEventToFile("Inside GetSubscriptionPortalURL");
            List<WIMAX_API_CONTACT_INFO> contactInfoList;
            WIMAX_API_RET result;
            int ErrorCode;
            lock (this)
            {
                // Errors are not returned. They surface as OnAsyncError tagged
                // OpenSubscriptionPortal, and portalURL stays empty.
                portalURL = "";
                contactInfoList = null;
                result = wmxSDK_Functions.GetContactInformation(ref m_deviceId, nspName, ref contactInfoList);
                if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                {
                    ErrorCode = LookupErrorCode(result);
                    if (0 != ErrorCode)
                    {
                        SendEvent("WiMAXSP.OnAsyncError", ErrorCode, OperationThatFailed.OpenSubscriptionPortal);
                        return;
                    }
                }
                // Every entry is scanned without stopping, so the last entry of the asked type
                // wins. Example: type 3 with URI a, then type 3 with URI b, gives b. No match
                // leaves the empty string.
                foreach (WIMAX_API_CONTACT_INFO contactInfo in contactInfoList)
                {
                    if (contactInfo.contactType == contactType)
                        portalURL = contactInfo.URI;
                }
            }
        }

        /// <summary>
        /// GetPackageInformation
        /// </summary>
        /// <param name="packageInfo"></param>
        /// <returns>int</returns>
        public int GetPackageInformation(ref WIMAX_API_PACKAGE_INFO packageInfo)
        {
            LogSDKEventToFile("Inside GetPackageInformation");

            try
            {
                lock (this)
                {
                    // A fresh struct is handed to the SDK, so fields it does not fill keep their
                    // default values.
                    packageInfo = new WIMAX_API_PACKAGE_INFO();
                    WIMAX_API_RET result = wmxSDK_Functions.GetPackageInformation(ref m_deviceId,
                                                                                  ref packageInfo);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// SetPackageUpdateState
        /// </summary>
        /// <param name="packageUpdateState"></param>
        /// <returns>int</returns>
        public int SetPackageUpdateState(WIMAX_API_PACKAGE_UPDATE_STATE packageUpdateState)
        {
            LogSDKEventToFile("Inside SetPackageUpdateState");

            try
            {
                lock (this)
                {
                    // StopPackageUpdate routes through here with the DELAY state.
                    WIMAX_API_RET result = wmxSDK_Functions.SetPackageUpdateState(ref m_deviceId,
                                                                                  packageUpdateState);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// StopPackageUpdate - an ongoing package download is stopped by delaying the update
        /// </summary>
        /// <returns>int</returns>
        public int StopPackageUpdate()
        {
            LogSDKEventToFile("Inside StopPackageUpdate");
            // Stopping is a state change to DELAY through SetPackageUpdateState, so it returns
            // that call's result and raises no event.
            return SetPackageUpdateState(WIMAX_API_PACKAGE_UPDATE_STATE.WIMAX_API_PACKAGE_UPDATE_DELAY);
        }

        /// <summary>
        /// CheckForNetworkPropertyChanges - reads the device status and raises an event for each
        /// kind of network whose properties changed; bChanged tells whether any did
        /// </summary>
        /// <param name="deviceStatus"></param>
        /// <param name="bChanged"></param>
        /// <returns>int</returns>
        public int CheckForNetworkPropertyChanges(ref WIMAX_API_DEVICE_STATUS deviceStatus, ref bool bChanged)
        {
            // Cleared first, so every early return reports no change.
            bChanged = false;
            try
            {
                lock (this)
                {
                    WIMAX_API_CONNECTION_PROGRESS_INFO connectionInfo = WIMAX_API_CONNECTION_PROGRESS_INFO.WIMAX_API_STATUS_Unknown;
                    // deviceStatus is the caller's ref, so the caller receives the fresh status
                    // even if a later step fails.
                    WIMAX_API_RET result = wmxSDK_Functions.GetDeviceStatus(ref m_deviceId,
                                                                            ref deviceStatus,
                                                                            ref connectionInfo);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    List<WIMAX_API_NSP_INFO_EX> availableNSPs = new List<WIMAX_API_NSP_INFO_EX>();
                    result = wmxSDK_Functions.GetNetworkListEx(ref m_deviceId, ref availableNSPs);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    List<WiMAXNetwork> wmxAvailableNetworks = new List<WiMAXNetwork>();
                    WiMAXNetwork wmxNetwork;
                    // A network that fails to convert abandons the whole check with its mapped
                    // error. FillAvailableNetworkObject as shown always returns success.
                    foreach (WIMAX_API_NSP_INFO_EX ntwk in availableNSPs)
                    {
                        wmxNetwork = new WiMAXNetwork();
                        result = this.FillAvailableNetworkObject(ntwk, ref wmxNetwork);
                        if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                        {
                            return LookupErrorCode(result);
                        }

                        wmxAvailableNetworks.Add(wmxNetwork);
                    }

                    WiMAXNetwork wmxConnectedNetwork = null;
                    result = this.GetConnectedNetworkHelper(ref wmxConnectedNetwork);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return LookupErrorCode(result);
                    }

                    // The connected network is appended only when its NSPId is missing from the
                    // available list, so it is compared with the cache even if the scan did not
                    // list it. Example: available NSPIds 5 and 9 with connected 7 give three
                    // entries.
                    if (wmxConnectedNetwork != null)
                    {
                        bool bFound = false;
                        foreach (WiMAXNetwork ntwk in wmxAvailableNetworks)
                        {
                            if (ntwk.NSPId == wmxConnectedNetwork.NSPId)
                            {
                                bFound = true;
                            }
                        }
                        if (false == bFound)
                        {
                            wmxAvailableNetworks.Add(wmxConnectedNetwork);
                        }
                    }

                    // Update the cached networks
                    if (NetworksCache.CheckForPropertyChangesToConnectedNetwork(wmxConnectedNetwork))
                    {
                        // Both checks always run, so one call can raise both events. The connected
                        // check receives null when nothing is connected.
                        bChanged = true;
                        SendEvent("WiMAXSP.OnConnectedNetworkPropertyChanged");
                    }
                    if (NetworksCache.CheckForPropertyChangesToAvailableNetworks(wmxAvailableNetworks))
                    {
                        bChanged = true;
                        SendEvent("WiMAXSP.OnAvailableNetworkPropertyChanged");
                    }
                }
            }
            catch (Exception theException)
            {
                m_lastException = theException;
                return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnexpectedError;
            }

            return (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
        }

        /// <summary>
        /// OpenDevice
        /// </summary>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET OpenDevice()
        {
            WIMAX_API_RET status = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            LogSDKEventToFile("Inside OpenDevice");
            // Fast path: with the device open and the callbacks subscribed, only the ready flag is
            // raised and the device list is not queried.
            if (m_bDeviceOpened && m_bSubscribedForCallbacks)
            {
                m_bIsSDKReady = true;
                return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
            }

            // get the device list
            List<WIMAX_API_HW_DEVICE_ID> deviceList = null;
            // Only the first listed device is used. An empty list falls through and returns
            // success with the SDK still not ready.
            status = wmxSDK_Functions.GetListDevice(ref m_deviceId, ref deviceList);

            // if no errors occurred, device was added
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status && deviceList.Count > 0)
            {
                // set the device index
                m_deviceId.deviceIndex = deviceList[0].deviceIndex;

                // open the device
                status = wmxSDK_Functions.WiMaxDeviceOpen(ref m_deviceId);

                if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
                {
                    m_bDeviceOpened = true;

                    // try to gain the Primary_CU privileges
                    if (WIMAX_API_PRIVILEGE.WIMAX_API_PRIVILEGE_READ_WRITE == m_deviceId.privilege)
                    {
                        // Asking for XOR is tried only with a read-write handle. Its result is
                        // overwritten by the read below, so only the mode read back decides.
                        status = wmxSDK_Functions.SetCoexistenceMode(ref m_deviceId,
                                                                     WIMAX_API_COEXISTENCE_MODE.MODE_XOR);
                    }

                    WIMAX_API_COEXISTENCE_MODE coexMode = WIMAX_API_COEXISTENCE_MODE.MODE_XOR;
                    status = wmxSDK_Functions.GetCoexistenceMode(ref m_deviceId, ref coexMode);
                    // A failed read counts the same as CM: this process is then not primary.
                    // Success with XOR leaves the flag as it was, so a lost primary state is not
                    // regained here.
                    if ((WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status) ||
                        (WIMAX_API_COEXISTENCE_MODE.MODE_CM == coexMode))
                    {
                        m_bIsPrimaryCU = false;
                    }

                    // The adapter is cached as soon as the device opens, before any subscribing,
                    // and the result code is ignored.
                    AddAdapterToAdaptersCache();

                    // Already subscribed, as after a removal and reinsertion: the device reopens
                    // without subscribing the callbacks again.
                    if (m_bSubscribedForCallbacks) // no need to resubscribe
                    {
                        m_bIsSDKReady = true;
                        return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
                    }
                    else
                    {
                        // A subscription failure returns that status with the device open but
                        // IsSDKReady still false.
                        status = SubscribeToCallbacks();
                        if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
                        {
                            m_bSubscribedForCallbacks = true;
                            m_bIsSDKReady = true;
                        }
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// SetAdapterRadioState
        /// </summary>
        /// <param name="theAdapter"></param>
        private void SetAdapterRadioState(WiMAXAdapter theAdapter)
        {
            LogSDKEventToFile("Inside SetAdapterRadioState");
            // The defaults of software off and hardware on stay in place when the status read
            // fails.
            theAdapter.SoftwareRadioOn = false;
            theAdapter.HardwareRadioOn = true;
            WIMAX_API_DEVICE_STATUS deviceStatus = WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized;
            WIMAX_API_CONNECTION_PROGRESS_INFO connectionInfo = WIMAX_API_CONNECTION_PROGRESS_INFO.WIMAX_API_STATUS_Unknown;


            WIMAX_API_RET result = wmxSDK_Functions.GetDeviceStatus(ref m_deviceId,
                                                                    ref deviceStatus,
                                                                    ref connectionInfo);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == result)
            {
                // RF_OFF_HW_SW counts as both hardware and software radio off.
                if ((WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW == deviceStatus) ||
                    (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW == deviceStatus))
                {
                    theAdapter.HardwareRadioOn = false;
                }
                else
                {
                    theAdapter.HardwareRadioOn = true;
                }

                // RF_OFF_HW_SW also turns software off. Every other status, UnInitialized
                // included, counts as software on.
                if ((WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_SW == deviceStatus) ||
                    (WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW == deviceStatus))
                {
                    theAdapter.SoftwareRadioOn = false;
                }
                else
                {
                    theAdapter.SoftwareRadioOn = true;
                }
            }
        }

        /// <summary>
        /// MapCINRToEnum
        /// </summary>
        /// <param name="cinr"></param>
        /// <returns>SIGNAL_QUALITY</returns>
        private SIGNAL_QUALITY MapCINRToEnum(uint cinr)
        {
            LogSDKEventToFile("Inside MapCINRToEnum");
            SIGNAL_QUALITY signalQuality = SIGNAL_QUALITY.None;
            // Bands: 52 and up is Excellent, 39 to 51 VeryGood, 26 to 38 Good, 13 to 25 Fair, 1 to
            // 12 Poor, and 0 None. Example: a CINR of 40 gives VeryGood.
            if (cinr >= 52)
            {
                signalQuality = SIGNAL_QUALITY.Excellent;
            }
            else if (cinr >= 39)
            {
                signalQuality = SIGNAL_QUALITY.VeryGood;
            }
            else if (cinr >= 26)
            {
                signalQuality = SIGNAL_QUALITY.Good;
            }
            else if (cinr >= 13)
            {
                signalQuality = SIGNAL_QUALITY.Fair;
            }
            else if (cinr >= 1)
            {
                signalQuality = SIGNAL_QUALITY.Poor;
            }
            else
            {
                signalQuality = SIGNAL_QUALITY.None;
            }

            return signalQuality;
        }

        /// <summary>
        /// MapRSSIToEnum
        /// </summary>
        /// <param name="rssi"></param>
        /// <returns>SIGNAL_QUALITY</returns>
        private SIGNAL_QUALITY MapRSSIValueToEnum(double rssi)
        {
            LogSDKEventToFile("Inside MapRSSIValueToEnum");
            SIGNAL_QUALITY signalQuality = SIGNAL_QUALITY.None;
            // Bands: 131 and up is Excellent, above 99 up to 130.x VeryGood, above 66 up to 99
            // Good, above 34 up to 66 Fair, above 1 up to 34 Poor, and 1 or less None. The lower
            // bounds are exclusive, so exactly 99 gives Good.
            if (rssi >= 131)
            {
                signalQuality = SIGNAL_QUALITY.Excellent;
            }
            else if (rssi > 99)
            {
                signalQuality = SIGNAL_QUALITY.VeryGood;
            }
            else if (rssi > 66)
            {
                signalQuality = SIGNAL_QUALITY.Good;
            }
            else if (rssi > 34)
            {
                signalQuality = SIGNAL_QUALITY.Fair;
            }
            else if (rssi > 1)
            {
                signalQuality = SIGNAL_QUALITY.Poor;
            }
            else
            {
                signalQuality = SIGNAL_QUALITY.None;
            }

            return signalQuality;
        }

        /// <summary>
        /// RefreshNetworkCache
        /// </summary>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET RefreshNetworksCache()
        {
            LogSDKEventToFile("Inside RefreshNetworksCache");
            // The cache is emptied before any SDK call, so a failure below leaves it empty or
            // holding only part of the list.
            NetworksCache.RemoveAllNetworks();

            // Get the connected network first
            WiMAXNetwork connectedWmxNetwork = null;
            WIMAX_API_RET result = GetConnectedNetworkHelper(ref connectedWmxNetwork);
            // Stored before the result is checked, so a failed read still replaces the network
            // that OnNetworkDisconnectedCB will report.
            m_connectedWmxNetwork = connectedWmxNetwork;
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
            {
                return result;
            }
            // The connected network is added first, and it is null when no NSP is connected.
            NetworksCache.AddConnectedNetwork(connectedWmxNetwork);

            // Get the availble networks second
            List<WIMAX_API_NSP_INFO_EX> availableNSPs = new List<WIMAX_API_NSP_INFO_EX>();
            result = wmxSDK_Functions.GetNetworkListEx(ref m_deviceId, ref availableNSPs);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == result)
            {
                // One network that fails to convert aborts the refresh with that status, leaving
                // the networks added so far in the cache.
                for (int i = 0; i < availableNSPs.Count; i++)
                {
                    WIMAX_API_NSP_INFO_EX ntwk = availableNSPs[i];
                    WiMAXNetwork wmxNetwork = new WiMAXNetwork();

                    result = this.FillAvailableNetworkObject(ntwk, ref wmxNetwork);
                    if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
                    {
                        return result;
                    }

                    NetworksCache.AddNetwork(wmxNetwork);
                }
            }
            else
            {
                return result;
            }

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// AddAdaptersToAdaptersCache
        /// </summary>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET AddAdapterToAdaptersCache()
        {
            LogSDKEventToFile("Inside AddAdapterToAdaptersCache");

            // Any cached adapter is removed first, so the cache holds at most the one adapter
            // filled below.
            if (AdaptersCache.GetAdapter() != null)
            {
                AdaptersCache.RemoveAdapter();
            }

            WiMAXAdapter wmxAdapter = new WiMAXAdapter();
            WIMAX_API_RET result = FillAdapterObject(ref wmxAdapter);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != result)
            {
                return result;
            }
            AdaptersCache.AddAdapter(wmxAdapter);

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// GetConnectedNSP
        /// </summary>
        /// <param name="connectedNSP"></param>
        /// <param name="validNSP"></param>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET GetConnectedNSP(ref WIMAX_API_CONNECTED_NSP_INFO_EX connectedNSP, ref bool validNSP)
        {
            LogSDKEventToFile("Inside GetConnectedNSP");
            validNSP = false;
            connectedNSP = new WIMAX_API_CONNECTED_NSP_INFO_EX();

            WIMAX_API_RET status = wmxSDK_Functions.GetConnectedNSPEx(ref m_deviceId,
                                                                    ref connectedNSP);
            // WIMAX_API_RET_FAILED is read as no connected NSP rather than as an error: validNSP
            // stays false and success is returned. Any other failure is passed up.
            if (WIMAX_API_RET.WIMAX_API_RET_FAILED == status)
            {
                validNSP = false;
            }
            else if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                validNSP = true;
            }
            else
            {
                return status;
            }

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// GetConnectedNetworkHelper
        /// </summary>
        /// <param name="connectedWmxNetwork"></param>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET GetConnectedNetworkHelper(ref WiMAXNetwork connectedWmxNetwork)
        {
            LogSDKEventToFile("Inside GetConnectedNetworkHelper");
            // Set to null first, so callers see null whenever no NSP is connected or the NSP query
            // fails.
            connectedWmxNetwork = null;

            bool bConnectedNSPValid = false;
            WIMAX_API_CONNECTED_NSP_INFO_EX connectedNSP;
            connectedNSP = new WIMAX_API_CONNECTED_NSP_INFO_EX();

            WIMAX_API_RET status = GetConnectedNSP(ref connectedNSP, ref bConnectedNSPValid);

            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                return status;
            }

            if (bConnectedNSPValid)
            {
                connectedWmxNetwork = new WiMAXNetwork();

                status = this.FillConnectedNetworkObject(connectedNSP, ref connectedWmxNetwork);
                if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
                {
                    return status;
                }
            }

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// FillAdapterObject
        /// </summary>
        /// <param name="adapter"></param>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET FillAdapterObject(ref WiMAXAdapter adapter)
        {
            LogSDKEventToFile("Inside FillAdapterObject");

            // The radio flags are read first and are kept even when the device information query
            // fails.
            SetAdapterRadioState(adapter);

            WIMAX_API_DEVICE_INFO deviceInfo = new WIMAX_API_DEVICE_INFO();
            WIMAX_API_RET status = wmxSDK_Functions.GetDeviceInformation(ref m_deviceId,
                                                                         ref deviceInfo);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == status)
            {
                adapter.VendorName = deviceInfo.vendorName;
                adapter.MACAddress = deviceInfo.macAddress;
                adapter.AsicName = deviceInfo.asicVersion.name;
                adapter.AsicVersion = deviceInfo.asicVersion.version;
                adapter.HWName = deviceInfo.hwVersion.name;
                adapter.HWVersion = deviceInfo.hwVersion.version;
                adapter.SWName = deviceInfo.swVersion.name;
                adapter.SWVersion = deviceInfo.swVersion.version;
                adapter.RFName = deviceInfo.rfVersion.name;
                adapter.RFVersion = deviceInfo.rfVersion.version;
            }
            else
            {
                // A failed information query still yields an adapter, with every text field empty,
                // and the method returns success.
                adapter.VendorName = "";
                adapter.MACAddress = "";
                adapter.AsicName = "";
                adapter.AsicVersion = "";
                adapter.HWName = "";
                adapter.HWVersion = "";
                adapter.SWName = "";
                adapter.SWVersion = "";
                adapter.RFName = "";
                adapter.RFVersion = "";
            }

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// FillAvailableNetworkObject
        /// </summary>
        /// <param name="wmxNetwork"></param>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET FillAvailableNetworkObject(WIMAX_API_NSP_INFO_EX availableNSP,
                                                         ref WiMAXNetwork wmxNetwork)
        {
            LogSDKEventToFile("Inside FillAvailableNetworkObject");
            ConnectionInfo connectionInfo = new ConnectionInfo();
            connectionInfo.Status = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
            wmxNetwork.Connection = connectionInfo;
            // A non-zero profile id marks the network activated, and Activated in turn makes
            // DoAsyncConnect connect by profile id instead of by NSP name.
            if (availableNSP.Profile.profileId != 0)
            {
                wmxNetwork.Activated = true;
                wmxNetwork.ProfileId = availableNSP.Profile.profileId;
            }
            else
            {
                wmxNetwork.Activated = false;
                wmxNetwork.ProfileId = 0;
            }

            wmxNetwork.NSPName = availableNSP.NSPName;
            wmxNetwork.NSPId = availableNSP.NSPId;
            wmxNetwork.CINR = (uint)availableNSP.CINR;
            wmxNetwork.RSSI = availableNSP.RSSI;
            wmxNetwork.SignalQuality = MapCINRToEnum(availableNSP.CINR);
            // SignalBars is the SIGNAL_QUALITY value cast across enums by number, so both enums
            // must keep matching underlying values.
            wmxNetwork.SignalBars = (SIGNAL_BARS)wmxNetwork.SignalQuality;
            FillProfileObject(availableNSP.Profile, ref wmxNetwork);

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// FillConnectedNetworkObject
        /// </summary>
        /// <param name="wmxNetwork"></param>
        /// <returns>WIMAX_API_RET</returns>
        private WIMAX_API_RET FillConnectedNetworkObject(WIMAX_API_CONNECTED_NSP_INFO_EX connectedNSP,
                                                         ref WiMAXNetwork wmxNetwork)
        {
            LogSDKEventToFile("Inside FillConnectedNetworkObject");
            ConnectionInfo connectionInfo = new ConnectionInfo();
            connectionInfo.Status = CONNECTION_STATUS.CONNECTION_STATUS_CONNECTED;
            wmxNetwork.Connection = connectionInfo;
            wmxNetwork.Activated = connectedNSP.activated;
            wmxNetwork.NSPName = connectedNSP.NSPName;
            wmxNetwork.NSPId = connectedNSP.NSPId;
            wmxNetwork.CINR = (uint)connectedNSP.CINR;
            wmxNetwork.RSSI = connectedNSP.RSSI;
            wmxNetwork.SignalQuality = MapCINRToEnum(connectedNSP.CINR);

            // The profile id is not taken from connectedNSP; LookupProfileId finds it by NSP id
            // among the device's profiles.
            wmxNetwork.ProfileId = LookupProfileId(wmxNetwork);
            WIMAX_API_LINK_STATUS_INFO_EX linkInfo = new WIMAX_API_LINK_STATUS_INFO_EX();
            WIMAX_API_RET status = wmxSDK_Functions.GetLinkStatusEx(ref m_deviceId,
                                                                  ref linkInfo);
            // A failed link query returns early and leaves the NSP-level values set above in
            // place.
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                return status;
            }

            // The link status overrides the RSSI and CINR taken from the NSP report, and the
            // signal quality is recomputed from the link CINR.
            wmxNetwork.Power = linkInfo.txPWR;
            wmxNetwork.RSSI = linkInfo.RSSI;
            wmxNetwork.CINR = (uint)linkInfo.CINR;
            wmxNetwork.Frequency = linkInfo.centerFrequency;
            wmxNetwork.SignalQuality = MapCINRToEnum(linkInfo.CINR);
            wmxNetwork.SignalBars = (SIGNAL_BARS)wmxNetwork.SignalQuality;

            // The connection's security as the device reports it; a failed query leaves it unset.
            WIMAX_API_SECURITY_COMPOUND security = new WIMAX_API_SECURITY_COMPOUND();
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS == wmxSDK_Functions.GetSecurityStatus(ref m_deviceId, ref security))
            {
                wmxNetwork.Connection.SecurityEnabled = security.nwSecurityEnabled;
                wmxNetwork.Connection.ServiceFlowsEncrypted = security.serviceFlowsEncrypted;
                wmxNetwork.Connection.RealmMismatchDetected = (WIMAX_API_REALM_VERIFICATION_STATUS.REALM_MISMATCH == security.realmStatus);
            }

            WIMAX_API_PROFILE_INFO profileInfo = new WIMAX_API_PROFILE_INFO();
            profileInfo.profileId = wmxNetwork.ProfileId;
            FillProfileObject(profileInfo, ref wmxNetwork);

            // An adapter must be in the cache here, because its MAC address selects the interface
            // whose IPv4 address is shown.
            wmxNetwork.Connection.IPv4Address = AdapterInfo.GetIPv4Address(AdaptersCache.GetAdapter().MACAddress);

            double numSeconds = 0;
            status = wmxSDK_Functions.GetConnectionTime(ref m_deviceId,
                                                        ref numSeconds);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                return status;
            }

            // Convert.ToUInt32 rounds to the nearest integer with ties to even. A negative or too
            // large value throws out to the caller's catch.
            wmxNetwork.NumSecondsConnected = Convert.ToUInt32(numSeconds);

            WIMAX_API_CONNECTION_STAT connectionStat = new WIMAX_API_CONNECTION_STAT();
            // Statistics are read last, so a failure here returns after every other field has been
            // filled.
            status = wmxSDK_Functions.GetStatistics(ref m_deviceId,
                                                    ref connectionStat);
            if (WIMAX_API_RET.WIMAX_API_RET_SUCCESS != status)
            {
                return status;
            }

            wmxNetwork.BytesSent = connectionStat.totalTxByte;
            wmxNetwork.BytesReceived = connectionStat.totalRxByte;
            wmxNetwork.PacketsSent = connectionStat.totalTxPackets;
            wmxNetwork.PacketsReceived = connectionStat.totalRxPackets;

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// FillProfileObject - the network's subscription profile, marked preferred when the
        /// device lists it among the preferred profiles
        /// </summary>
        /// <param name="profileInfo"></param>
        /// <param name="wmxNetwork"></param>
        private void FillProfileObject(WIMAX_API_PROFILE_INFO profileInfo, ref WiMAXNetwork wmxNetwork)
        {
            WiMAXProfile profile = new WiMAXProfile();
            profile.TheProfile = profileInfo;
            // Profile id 0 means no profile, so a zero id is never marked preferred, even if 0
            // appears in the preferred list.
            profile.IsValidProfile = (0 != profileInfo.profileId);

            // The result code is discarded. A failed query leaves the profile not preferred.
            List<WIMAX_API_PROFILE_INFO> preferredProfiles = new List<WIMAX_API_PROFILE_INFO>();
            wmxSDK_Functions.GetPreferredProfiles(ref m_deviceId, ref preferredProfiles);
            foreach (WIMAX_API_PROFILE_INFO preferredProfile in preferredProfiles)
            {
                if (profile.IsValidProfile && preferredProfile.profileId == profileInfo.profileId)
                {
                    profile.IsPreferredProfile = true;
                }
            }

            wmxNetwork.Profile = profile;
        }

        /// <summary>
        /// LookupProfileId
        /// </summary>
        /// <param name="wmxNetwork"></param>
        /// <returns>uint</returns>
        private uint LookupProfileId(WiMAXNetwork wmxNetwork)
        {
            List<WIMAX_API_PROFILE_INFO> profileList = new List<WIMAX_API_PROFILE_INFO>();
            // Uses the public GetProfileList, which takes lock(this) again. Monitor locks are
            // reentrant, so this works from calls that already hold the lock. Its result code is
            // ignored.
            GetProfileList(ref profileList);

            uint nspId;
            foreach (WIMAX_API_PROFILE_INFO wmxProfile in profileList)
            {
                // Only the low 24 bits of a profile id are compared with the NSP id. Example:
                // profile 0x01000123 matches NSPId 0x123 and is returned whole. With no match the
                // result is 0.
                nspId = wmxProfile.profileId & 0x00FFFFFF;

                if (nspId == wmxNetwork.NSPId)
                {
                    return wmxProfile.profileId;
                }
            }

            return 0;
        }

        /// <summary>
        /// LookupErrorCode
        /// </summary>
        /// <param name="status"></param>
        /// <returns>int</returns>
        private int LookupErrorCode(WIMAX_API_RET status)
        {
            int returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
            switch (status)
            {
                // SDK results map one to one onto publisher codes. Any result not listed becomes
                // UnknownError, so only WIMAX_API_RET_SUCCESS maps to success.
                case WIMAX_API_RET.WIMAX_API_RET_SUCCESS:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_DM_ERROR:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_DMError;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_INVALID_PARAMETER:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_InvalidArgument;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_USER_DISCONNECT:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UserDisconnect;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_TIMEOUT:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_OperationTimedOut;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_FAILED:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_OperationFailed;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_DUPLICATE:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_ObjectAlreadyExists;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_IO_ERROR:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_IOError;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_INVALID_STATE:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_InvalidState;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_BUFFER_SIZE_TOO_SMALL:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_InvalidSize;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_USER_CONNECT:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UserConnect;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_NOT_OPEN:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_NotOpen;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_NO_SDK_MEMORY:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_NoSDKMemory;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_NO_DEVICE_MEMORY:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_NoDeviceMemory;
                    break;

                case WIMAX_API_RET.WIMAX_API_RET_ROAMING_NOT_ALLOWED:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_NoRoaming;
                    break;

                default:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnknownError;
                    break;
            }

            // Only failures are logged, with the numeric publisher code.
            if (returnStatus != (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
            {
                LogSDKEventToFile("***** Error Encountered - " + returnStatus.ToString());
            }

            return returnStatus;
        }

        /// <summary>
        /// LookupConnectErrorCode
        /// </summary>
        /// <param name="status"></param>
        /// <returns>int</returns>
        private int LookupConnectErrorCode(WIMAX_API_STATUS_REASON status)
        {
            int returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;

            switch (status)
            {
                case WIMAX_API_STATUS_REASON.WIMAX_API_STATUS_REASON_Normal:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_STATUS_REASON_Fail_to_connect_to_NW:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXConnectFail;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_DMError:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXDMError;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_NetworkDisconnect:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXNetworkDisconnect;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_RFTurnedOff:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXRFTurnedOff;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_Unknown:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXUnknown;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_UserDisconnect:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXUserDisconnect;
                    break;

                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_ConnectTimeout:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_WiMAXConnectTimeout;
                    break;

                // GeneralError maps to success, like Normal. OnDeviceStatusChangedCB therefore
                // sends no OnAsyncError for it, and nothing is logged. Unlisted reasons become
                // UnknownError.
                case WIMAX_API_STATUS_REASON.WIMAX_API_REASON_GeneralError:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;
                    break;

                default:
                    returnStatus = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_UnknownError;
                    break;
            }

            if (returnStatus != (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
            {
                LogSDKEventToFile("***** Error Encountered - " + returnStatus.ToString());
            }

            return returnStatus;
        }

        /// <summary>
        /// SendEvent
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="obj"></param>
        /// <param name="obj2"></param>
        private void SendEvent(string eventType, object obj, object obj2)
        {
            // Send Events in lock since sometimes the asynchronous request
            // events are sent by a thread which was not started by a call
            // from the GUI thread. Thus while packaging the event params,
            // if some other threads using the same class - 
            // NetworkJobEventSink generate events, there will be
            // a race for updating the NetworkJobEventSink static members.
            // for ex.: Connect request is clicked and a thread is involved
            // a call to Connect() is also made at the same time,
            // but by the GUI thread. If GUI sends its event and the BG thread
            // also tries to send its event at the same time.
            lock (this)
            {
                object[] eventParams = null;
                // A null first argument yields no parameters even if the second is set, and a null
                // second keeps only the first. Example: OnConnectComplete with a null network goes
                // out with an empty array, not with a null entry.
                if (obj == null)
                {
                    eventParams = new object[] { };
                }
                else if (obj2 == null)
                {
                    eventParams = new object[] { obj };
                }
                else
                {
                    eventParams = new object[] { obj, obj2 };
                }
                Eventing.GenerateSPEvent(eventType, this, eventParams);
            }
        }

        /// <summary>
        /// SendEvent
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="obj"></param>
        private void SendEvent(string eventType, object obj)
        {
            // One-parameter form. A null obj here also sends an empty parameter array.
            this.SendEvent(eventType, obj, null);
        }

        /// <summary>
        /// SendEvent
        /// </summary>
        /// <param name="eventType"></param>
        private void SendEvent(string eventType)
        {
            this.SendEvent(eventType, null);
        }

        /// <summary>
        /// LogSDKEventToFile
        /// </summary>
        /// <param name="msg"></param>
        private void LogSDKEventToFile(string msg)
        {
            // Each message opens the file in append mode, writes one line and closes it, so no
            // handle stays open between calls. The directory is created when it is missing.
            if (!string.IsNullOrEmpty(m_sdkEventsLogFilename))
            {
                try
                {
                    string theDirectory = Path.GetDirectoryName(m_sdkEventsLogFilename);
                    if (!Directory.Exists(theDirectory))
                    {
                        Directory.CreateDirectory(theDirectory);
                    }

                    TextWriter theTW = new StreamWriter(m_sdkEventsLogFilename, true);
                    theTW.WriteLine(msg);
                    theTW.Flush();
                    theTW.Close();
                }
                catch (Exception)
                {
                    // ignore the exception, as the log file -
                    // cannot be accessed
                }
            }
        }

        /// <summary>
        /// Read once by the constructor; changing the setting later does not affect this instance.
        /// </summary>
        private string m_sdkEventsLogFilename;
    }
}
