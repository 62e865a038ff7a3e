/*
 * Turns each event from the WiMAX service publisher into updates to shared application state and
 * into events for the UI. RegisterForEvents maps each event name to one private handler. Most
 * start events set a block flag on ApplicationState.Singleton, and the matching complete or error
 * events release it. After that, the handlers refresh the adapter, network, profile or media
 * handlers and raise UI events through Eventing. Connect mode, scan mode and the two
 * per-connection flags below are shared across handlers, so the result of one handler can depend
 * on what an earlier event left behind.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.ServicePublisher;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    //SPEventsHandler class generates appropriate responses when WiMAX SP generates events
    public class SPEventsHandler : BizTierBase
    {
        /// <summary>
        /// The one shared instance, built in the static constructor and returned by Singleton, so
        /// every caller sees the same _fastReconnect and _connectErrorSentToUI values.
        /// </summary>
        private static SPEventsHandler _instance = null;
        private static object _classLock;

        // The trace module this class logs under.
        private static readonly TraceModule Module = TraceModule.BizTier;

        //true when a connect starts while a network is already connected (fast reconnect scenario)
        private bool _fastReconnect;   

        //connect errors should be sent to the UI only once per connection attempt
        private bool _connectErrorSentToUI;

        /// <summary>
        /// Runs once, before the first use of the class, so Singleton never returns null to
        /// callers.
        /// </summary>
        static SPEventsHandler()
        {
            _instance = null;
            _classLock = typeof(SPEventsHandler);
            _instance = new SPEventsHandler();
        }

        public static SPEventsHandler Singleton
        {
            get { return _instance; }
        }

        /// <summary>
        /// OnConnectStart writes this when it starts tracking a new connect: true if
        /// ConnectedNetworks already held a network, false otherwise. Callers outside the class can
        /// also overwrite it through the setter.
        /// </summary>
        public bool FastReconnect
        {
            get
            {
                return _fastReconnect;
            }
            set
            {
                _fastReconnect = value;
            }
        }

        /// <summary>
        /// The event name string is the only link between a service publisher event and its
        /// handler, so a name that does not match exactly leaves that handler silent. Handlers run
        /// only for events registered here.
        /// </summary>
        public void RegisterForEvents()
        {
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnAsyncError), this, "WiMAXSP.OnAsyncError");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnConnectComplete), this, "WiMAXSP.OnConnectComplete");
			Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnDisconnectComplete), this, "WiMAXSP.OnDisconnectComplete");
			Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnConnectedNetworkPropertyChanged), this, "WiMAXSP.OnConnectedNetworkPropertyChanged");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnRadioOffComplete), this, "WiMAXSP.OnRadioOffComplete");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnRadioOnComplete), this, "WiMAXSP.OnRadioOnComplete");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnPreferredScanStart), this, "WiMAXSP.OnPreferredScanStart");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnWideScanStart), this, "WiMAXSP.OnWideScanStart");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnScanComplete), this, "WiMAXSP.OnScanComplete");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnProfileDeprovisioned), this, "WiMAXSP.OnProfileDeprovisioned");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnAvailableNetworkPropertyChanged), this, "WiMAXSP.OnAvailableNetworkPropertyChanged");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnScanUpdate), this, "WiMAXSP.OnScanUpdate");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnWiMAXIsReady), this, "WiMAXSP.OnWiMAXIsReady");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnWiMAXIsNotReady), this, "WiMAXSP.OnWiMAXIsNotReady");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnConnectStart), this, "WiMAXSP.OnConnectStart");
			Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnDisconnectStart), this, "WiMAXSP.OnDisconnectStart");
			Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnIntelCUIsInControl), this, "WiMAXSP.OnIntelCUIsInControl");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnIntelCUIsNotInControl), this, "WiMAXSP.OnIntelCUIsNotInControl");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnAPDOPackageUpdate), this, "WiMAXSP.OnAPDOPackageUpdate");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnAPDOProvisioningOperation), this, "WiMAXSP.OnAPDOProvisioningOperation");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnStopScanStart), this, "WiMAXSP.OnStopScanStart");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnStopScanComplete), this, "WiMAXSP.OnStopScanComplete");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnRadioOffStart), this, "WiMAXSP.OnRadioOffStart");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnRadioOnStart), this, "WiMAXSP.OnRadioOnStart");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnIPAddressIsValid), this, "WiMAXSP.OnIPAddressIsValid");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnIPAddressIsInvalid), this, "WiMAXSP.OnIPAddressIsInvalid");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnIPAddressCouldNotBeAcquired), this, "WiMAXSP.OnIPAddressCouldNotBeAcquired");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnPreferredProfileChanged), this, "WiMAXSP.OnPreferredProfileChanged");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnStopConnectStart), this, "WiMAXSP.OnStopConnectStart");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnStopConnectComplete), this, "WiMAXSP.OnStopConnectComplete");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnScanModeChanged), this, "WiMAXSP.OnScanModeChanged");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnAdapterChanged), this, "WiMAXSP.OnAdapterChanged");
            Eventing.RegisterForSPEvent(new Eventing.EventDelegate(OnNetworkNotification), this, "WiMAXSP.OnNetworkNotification");
        }

        /// <summary>
        /// eventArgs[1] carries the failed operation. The whole eventArgs array is later forwarded
        /// unchanged to the UI in WiMAXUI.OnError, so the UI receives the same array the service
        /// publisher sent.
        /// </summary>
        private void OnAsyncError(object sender, object[] eventArgs)
        {
            //We can't handle all that we want to based on what the SP sends us, so we should 
            //look at the application state for more heuristics.
            if (eventArgs == null || eventArgs.Length < 2)
            {
                return;
            }

            // The guard above checks only the length, so a value in eventArgs[1] of another type
            // makes this cast throw.
            OperationThatFailed opThatFailed = (OperationThatFailed)eventArgs[1];

            switch (opThatFailed)
            {
                // Connect failures are sorted in a fixed order: network rejection, then realm
                // mismatch, then a robust connect retry, then the generic error. The first three
                // return early and skip the shared OnError, refresh and dashboard steps at the
                // end.
                case OperationThatFailed.Connect:
                    // This is read before any unblock call so the rejection and realm mismatch UI
                    // events below can name the network that was being connected. It can be null
                    // if no user-initiated connect stored one.
                    WiMAXNetwork networkBeingConnected = ApplicationState.Singleton.WmxNetworkBeingConnected;

                    WIMAX_API_NW_EVENT eventToSend = default(WIMAX_API_NW_EVENT);
                    // If GetNetworkEvent does not return success, the rejection branch is skipped
                    // and the failure falls through to the realm check.
                    int ret = NetworkHandler.Singleton.GetNetworkEvent(ref eventToSend);
                    if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success && eventToSend == WIMAX_API_NW_EVENT.WIMAX_API_NW_EVENT_REJECTED)
                    {
                        // A rejection switches Automatic to Manual. OnConnectComplete,
                        // OnWiMAXIsReady and OnIntelCUIsInControl are the places that switch it
                        // back.
                        if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic)
                        {
                            Logging.LogEvent(
                                Module, 
                                TraceLevel.Info, 
                                this, 
                                "Disabling auto connect mode because the network rejected the connection."
                            );
                            ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
                        }

                        // The connect block is released before the UI hears of the rejection, so
                        // the UI is no longer blocked for connect when it handles the event.
                        ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForConnect);

                        object[] args1 = { networkBeingConnected };
                        // The UI gets this event instead of WiMAXUI.OnError. Its only argument is
                        // the network being connected.
                        Eventing.GenerateUIEvent("WiMAXSP.OnDisconnectedBecauseOfNWRejection", this, args1);
                        return;
                    }

                    WIMAX_API_SECURITY_COMPOUND secCompound = default(WIMAX_API_SECURITY_COMPOUND);
                    // ret is reused. A failed GetSecurityStatus skips the realm branch and moves
                    // on to the retry check.
                    ret = NetworkHandler.Singleton.GetSecurityStatus(ref secCompound);
                    if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success 
                        && secCompound.realmStatus == WIMAX_API_REALM_VERIFICATION_STATUS.REALM_MISMATCH)
                    {
                        if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic)
                        {
                            Logging.LogEvent(
                                Module, 
                                TraceLevel.Info, 
                                this, 
                                "Disabling auto connect mode because a realm mismatch was detected."
                            );
                            ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
                        }

                        ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForConnect);

                        // The arguments for this event put the security compound first and the
                        // network second, unlike the rejection event, which has the network alone.
                        object[] args1 = { secCompound, networkBeingConnected };
                        Eventing.GenerateUIEvent("WiMAXSP.OnDisconnectedBecauseOfRealmMismatch", this, args1);
                        
                        return;
                    }

                    // A robust connect retry keeps the connect block; its failure comes back here.
                    // A connect that the user stopped is not retried.
                    if (!ApplicationState.Singleton.BlockedForStopConnect && RobustConnect.TryAnotherConnect())
                    {
                        // When a retry starts, the connect block stays set and nothing reaches the
                        // UI. If that attempt fails, this handler runs again and reaches the same
                        // checks.
                        return;
                    }

                    // Every other connect failure that is not a rejection reaches this point, so
                    // the connect block is released, even when the error is later suppressed.
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForConnect);

                    WIMAX_API_DEVICE_STATUS deviceStatus = default(WIMAX_API_DEVICE_STATUS);
                    WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo = default(WIMAX_API_CONNECTION_PROGRESS_INFO);
                    // The device status read here decides whether the generic connect error is
                    // shown at all. The connect block has already been released at this point.
                    _wimaxSP.GetDeviceStatus(ref deviceStatus, ref connectionProgressInfo);
                    if (deviceStatus == WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Ready
                        || deviceStatus == WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Data_Connected
                        || deviceStatus == WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting)
                    {
                        //We're already "connected", so don't send the error to the UI
                        return;
                    }

                    //Since some drivers may generate an OnAsyncError for connect and an OnAsyncError for disconnect, only send the UI the OnError event for connect one time
                    if (_connectErrorSentToUI)
                    {
                        return;
                    }
                    // OnConnectStart clears this flag when it begins tracking a new connect. For
                    // example, two Connect failures in one attempt: the first sets the flag and
                    // falls through to OnError, and the second returns here with nothing sent to
                    // the UI.
                    _connectErrorSentToUI = true;

                    // A connect failure that gets this far goes on to the shared tail:
                    // WiMAXUI.OnError, the adapter and network refresh, and the dashboard update.
                    break;
                case OperationThatFailed.Disconnect:
                    // A failed disconnect only releases its own block, then goes through the
                    // shared tail like the other cases.
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForDisconnect);
                    break;
                // Radio on and radio off share one block, since OnRadioOnStart and OnRadioOffStart
                // both set BlockForRadioSwitch.
                case OperationThatFailed.RadioOn:
                case OperationThatFailed.RadioOff:
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForRadioSwitch);
                    break;
                case OperationThatFailed.Scan:
                    WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
                    ret = _wimaxSP.GetScanMode(ref scanMode);
                    if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED)
                    {
                        Logging.LogEvent(
                            Module, 
                            TraceLevel.Info, 
                            this, 
                            "Enabling background scanning because the scan operation failed."
                        );
                        _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
                    }

                    // A Scan failure does not say whether a wide or a preferred scan failed, so
                    // both manual scan blocks are released. A background scan block, if any, stays
                    // set.
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForManualWideScan);
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForManualPreferredScan);
                    break;
                case OperationThatFailed.StopScan:
                    // This releases the block set by OnStopScanStart.
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForStopScan);
                    break;
                case OperationThatFailed.StopConnect:
                    // This releases the block set by OnStopConnectStart. Until it is released,
                    // OnAsyncError skips robust connect retries.
                    ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForStopConnect);
                    break;
            }

            // Any OperationThatFailed value not handled in the switch still reaches this line with
            // no block released.
            Eventing.GenerateUIEvent("WiMAXUI.OnError", this, eventArgs);

            // Adapters are refreshed before networks, both after the UI has been told of the
            // error.
            RefreshAdapters();
            RefreshNetworks();

            object[] args = new object[] { };
            // The dashboard mode update comes last so it reflects the refreshed adapter and
            // network data.
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, args);
        }

        /// <summary>
        /// Runs when a connect succeeds. It restores Automatic connect mode, records the connected
        /// operator for customer support data, refreshes state, clears every block and tells the
        /// UI.
        /// </summary>
        private void OnConnectComplete(object sender, object[] eventArgs)
        {
            WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            int ret = _wimaxSP.GetScanMode(ref scanMode);
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED)
            {
                Logging.LogEvent(
                    Module, 
                    TraceLevel.Info, 
                    this, 
                    "Enabling background scanning because a successful connection occurred."
                );
                _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
            }

            // A successful connection is one of the places that moves Manual back to Automatic,
            // undoing the switches made on rejection, realm mismatch or a user stop.
            if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Manual)
            {
                Logging.LogEvent(
                    Module,
                    TraceLevel.Info,
                    this,
                    "Enabling auto connect mode because a successful connection occurred."
                );
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Automatic;
            }

            if (eventArgs.Length > 0)
            {
                // The as cast gives null for anything that is not a WiMAXNetwork, and the null
                // check below then skips recording the profile.
                WiMAXNetwork network = eventArgs[0] as WiMAXNetwork;

                //do not allow a profile with ID=0, name="" and url=null to be added to the CustSupData
                //this would result in incorrect customer support info being displayed on the diagnostics tab.
                //A profile collection with id=0, name="" and url = null is returned when unable to obtain profile provider
                //info from registry

                //Also, don't add unrecognized operators to the customer support data, 
                if (network != null
                    && network.Profile.TheProfile.profileId != 0
                    && !String.IsNullOrEmpty(network.NSPName)
                    && !network.NSPName.Trim().ToUpper().StartsWith("UNRECOGNIZED OPERATOR"))
                {
                    //we have not obtained a customer support uri yet anywhere in the connect handler
                    //let us try getting it now from the provider-provided customer support info,
                    //and then we can add it to the profiles the user has connected to!

                    string customerSupportUri = null;
                    // Only the URI of the first contact entry is used. The result is compared with
                    // the literal 0 here, not with the ServicePublisherErrorCode enum used
                    // elsewhere.
                    List<WIMAX_API_CONTACT_INFO> contactInfo = new List<WIMAX_API_CONTACT_INFO>();
                    int result = _wimaxSP.GetCustomerSupportInfoForNetwork(network.NSPName, ref contactInfo);
                    if (result == 0 && contactInfo != null && contactInfo.Count > 0)
                    {
                        customerSupportUri = contactInfo[0].URI;
                    }

                    // customerSupportUri stays null when the lookup fails or returns no contacts,
                    // and the profile is still added in that case.
                    ProfilesThatUserHasConnectedTo.AddProfile(network.Profile.TheProfile.profileId, network.NSPName, customerSupportUri);
                }
            }

            // Profile data is refreshed before network data, and both happen before UnblockAll, so
            // nothing is unblocked until the lists are current.
            ProfileHandler.Singleton.RefreshData();

            RefreshNetworks();

            // UnblockAll also clears the connect block that OnConnectStart set and any background
            // scan block, not only the connect-related ones.
            ApplicationState.Singleton.UnblockAll();

            bool ownHandling = false;
            if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Manual)
            {
                ownHandling = true;
            }

            object[] eventArgs2 = { ownHandling };
            // The UI receives a single bool, which is true only when the connect mode read just
            // above is Manual.
            Eventing.GenerateUIEvent("WiMAXSP.OnConnected", this, eventArgs2);

            // Clears the stored setting for the computer-is-enabled-for-WiMAX popup once a
            // connection has succeeded.
            CurrentUserSettings.SetShowComputerIsEnabledForWiMAXPopup(false);
            object[] args = new object[] { };
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, args);
        }

        /// <summary>
        /// Runs when a disconnect finishes. It splits into a rejection path, which always raises a
        /// rejection event, and a normal path, which raises OnDisconnected only when it can name a
        /// network.
        /// </summary>
        private void OnDisconnectComplete(object sender, object[] eventArgs)
        {
            bool ownHandling = false;
            object[] eventArgs2 = new object[] { };

            WIMAX_API_NW_EVENT nwEvent = default(WIMAX_API_NW_EVENT);
            int ret = NetworkHandler.Singleton.GetNetworkEvent(ref nwEvent);
            // On rejection the UI gets the reauthentication event, with one network as its
            // argument, or with an empty array if no network can be found.
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success && nwEvent == WIMAX_API_NW_EVENT.WIMAX_API_NW_EVENT_REJECTED)
            {
                if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic)
                {
                    Logging.LogEvent(
                        Module,
                        TraceLevel.Info,
                        this,
                        "Disabling auto connect mode because the network rejected the connection."
                    );
                    ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
                }

                // A network from ConnectedNetworks is preferred over WmxNetworkBeingConnected.
                // When both are empty, eventArgs2 keeps the empty array set at the top.
                if (NetworkHandler.ConnectedNetworks.Count >= 1)
                {
                    eventArgs2 = new object[] { NetworkHandler.ConnectedNetworks[0] };
                }
                else if (ApplicationState.Singleton.WmxNetworkBeingConnected != null)
                {
                    eventArgs2 = new object[] { ApplicationState.Singleton.WmxNetworkBeingConnected };
                }

                Eventing.GenerateUIEvent("WiMAXSP.OnDisconnectedBecauseOfNWRejectionReauthentication", this, eventArgs2);
            }
            else
            {
                // BlockedForStopConnect is set by OnStopConnectStart, so this catches a disconnect
                // that came from the user stopping a connect while Automatic mode had been
                // restored in between.
                if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic
                    && ApplicationState.Singleton.BlockedForStopConnect)
                {
                    Logging.LogEvent(
                        Module,
                        TraceLevel.Info,
                        this,
                        "Disabling auto connect mode because the user stopped the connection attempt."
                    );
                    ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
                }

                // ownHandling becomes true only here, and only when the service publisher sent a
                // non-null first argument and a network can be named. The rejection path never
                // raises WiMAXSP.OnDisconnected.
                if (eventArgs.Length > 0 && eventArgs[0] != null)
                {
                    if (NetworkHandler.ConnectedNetworks.Count >= 1)
                    {
                        eventArgs2 = new object[] { NetworkHandler.ConnectedNetworks[0] };
                        ownHandling = true;
                    }
                    else if (ApplicationState.Singleton.WmxNetworkBeingConnected != null)
                    {
                        eventArgs2 = new object[] { ApplicationState.Singleton.WmxNetworkBeingConnected };
                        ownHandling = true;
                    }
                }
            }

            // Any APDO firmware download or provisioning state is reset, since the connection
            // those operations relied on is gone.
            APDOHandler.FUMODownloadState = FumoDownloadStateEnum.Idle;
            APDOHandler.ProvisioningInProgress = false;

            // With background scanning on, the remaining blocks, including BlockForDisconnect,
            // stay set and a background scan block is added. OnScanComplete then releases the scan
            // and disconnect blocks and refreshes networks.
            if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningEnabled)
            {
                ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForBackgroundScan);
            }
            else
            {
                // Without background scanning no scan will follow, so every block is cleared and
                // networks are refreshed now.
                ApplicationState.Singleton.UnblockAll();

                RefreshNetworks();
            }

            if (ownHandling)
            {
                Eventing.GenerateUIEvent("WiMAXSP.OnDisconnected", this, eventArgs2);
            }

            object[] args = new object[] { };
            // The dashboard update is raised on both paths, whether or not OnDisconnected was
            // sent.
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, args);
        }

        private void OnAvailableNetworkPropertyChanged(object sender, object[] eventArgs)
        {
            // Only a network refresh is done; any arguments are ignored.
            RefreshNetworks();
        }

        private void OnConnectedNetworkPropertyChanged(object sender, object[] eventArgs)
        {
            // Handled the same way as a change to an available network.
            RefreshNetworks();
        }

        private void OnRadioOffStart(object sender, object[] eventArgs)
        {
            // Shares BlockForRadioSwitch with OnRadioOnStart. OnRadioOffComplete releases it
            // through UnblockAll.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForRadioSwitch);
        }
        
        /// <summary>
        /// Runs when the radio has been turned off. It names the connected network, if any, resets
        /// APDO state, refreshes data, clears all blocks and then tells the UI about the
        /// disconnect.
        /// </summary>
        private void OnRadioOffComplete(object sender, object[] eventArgs)
        {
            bool ownHandling = false;
            object[] eventArgs2 = new object[] { };

            // ConnectedNetworks is read before the refreshes below, so the UI is told about the
            // network that was connected when the radio went off.
            if (NetworkHandler.ConnectedNetworks.Count >= 1)
            {
                if (ApplicationState.Singleton.BlockedForRadioSwitch)
                {
                    eventArgs2 = new object[] { NetworkHandler.ConnectedNetworks[0] };
                }
                else
                {
                    eventArgs2 = new object[] { NetworkHandler.ConnectedNetworks[0] };
                }
                ownHandling = true;
            }

            APDOHandler.FUMODownloadState = FumoDownloadStateEnum.Idle;
            // The APDO state is reset here the same way as on a disconnect.
            APDOHandler.ProvisioningInProgress = false;

            //the OnRadioOff event was causing background scanning to be disabled for mobile devices.  Background scanning should not be automatically disabled in eitehr CU, unless the scan operation actually fails
            WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            int ret = _wimaxSP.GetScanMode(ref scanMode);
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED)
            {
                Logging.LogEvent(
                    Module, 
                    TraceLevel.Info, 
                    this, 
                    "Enabling background scanning because the RF was turned off."
                );
                _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
            }

            // Data is refreshed before UnblockAll, so the blocks are released only after the
            // adapter and network lists are current.
            RefreshAdapters();
            RefreshNetworks();
            ApplicationState.Singleton.UnblockAll();

            // WiMAXSP.OnDisconnected is raised only when a network was connected. Its single
            // argument is that network.
            if (ownHandling)
            {
                Eventing.GenerateUIEvent("WiMAXSP.OnDisconnected", this, eventArgs2);
            }

        }

        private void OnRadioOnStart(object sender, object[] eventArgs)
        {
            // Shares BlockForRadioSwitch with OnRadioOffStart. The branch at the end of
            // OnRadioOnComplete decides how the block is released.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForRadioSwitch);
        }
        
        /// <summary>
        /// After the radio comes back on, this handler reloads the connect mode, scan mode and
        /// profile settings, refreshes data and may ask the UI for a dual-mode warning. It then
        /// either keeps the radio switch block behind a background scan or releases it.
        /// </summary>
        private void OnRadioOnComplete(object sender, object[] eventArgs)
        {
            // Get the latest configurations for the data that could have been reset
            ConnectModeHandler.Singleton.RefreshData();
            ScanModeHandler.Singleton.RefreshData();
            ProfileHandler.Singleton.RefreshData();

            RefreshAdapters();
            RefreshNetworks();

            // Are we running in dual pagent mode ?
            if (LocalMachineSettings.IsDualModeWarningEnabled())
            {
                // These are only starting values. The two GetRadioState calls fill them by ref,
                // and the warning is raised only when wcmEnabled, wwanAvailable and wwanEnabled
                // are all true afterwards.
                bool wcmEnabled = false;   // If the WCM is enabled
                bool wcmAvailable = false; // If the WCM is installed

                bool wwanAvailable = true; // If the WWAN hardware is there
                bool wwanEnabled = true;   // If WWAN is enabled

                // Check if its enabled
                WiFiHandler.Singleton.GetRadioState(ref wcmEnabled, ref wcmAvailable);
                AdapterHandler.Singleton.GetRadioState(ref wwanAvailable, ref wwanEnabled);

                // Show the warning dialog
                if (wcmEnabled)
                {
                    if (wwanAvailable)
                    {
                        if (wwanEnabled)
                        {
                            object[] args2 = { };
                            Eventing.GenerateUIEvent("WiMAXSP.OnShowDualModeWarningForWiMAX", this, args2);
                        }
                    }
                }
            }

            // ScanModeHandler.ScanMode is read after ScanModeHandler.Singleton.RefreshData above,
            // so this check uses the scan mode reloaded after the radio came on.
            if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningEnabled
                && NetworkHandler.ConnectedNetworks.Count == 0)
            {
                //do not unblock for radio switch - we will unblock for radio on after the background scan completes
                ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForBackgroundScan);
            }
            else
            {
                // Unlike OnRadioOffComplete, this releases only the radio switch block and leaves
                // any other block set.
                ApplicationState.Singleton.Unblock(ApplicationStateConsts.BlockForRadioSwitch);
            }
        }
        
        private void OnWideScanStart(object sender, object[] eventArgs)
        {
            // Released by UnblockScan in OnScanComplete, by OnStopScanComplete, or by a Scan
            // failure in OnAsyncError.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForManualWideScan);
        }

        private void OnPreferredScanStart(object sender, object[] eventArgs)
        {
            // Released on the same paths as the wide scan block.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForManualPreferredScan);
        }
        
        /// <summary>
        /// Runs when a scan finishes. Networks are refreshed while the scan blocks are still set,
        /// and UnblockScan releases them only after that.
        /// </summary>
        private void OnScanComplete(object sender, object[] eventArgs)
        {
            RefreshNetworks();

            ApplicationState.Singleton.UnblockScan();

            WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            int ret = _wimaxSP.GetScanMode(ref scanMode);
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success
                && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED
                && NetworkHandler.AvailableNetworks.Count == 0)
            {
                Logging.LogEvent(
                    Module, 
                    TraceLevel.Info, 
                    this, 
                    "Enabling background scanning because the scan completed and no networks were found."
                );

                _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
            }

            // This releases the disconnect block that OnDisconnectComplete leaves in place when
            // background scanning is on.
            ApplicationState.Singleton.Unblock(ApplicationStateConsts.BlockForDisconnect);

            // A robust connect waiting for this scan makes its next attempt.
            RobustConnect.ProcessScanCompleted();
        }
        
        /// <summary>
        /// Runs as scan results arrive. eventArgs[0] carries the partial network list and
        /// eventArgs[1] the progress value.
        /// </summary>
        private void OnScanUpdate(object sender, object[] eventArgs)
        {
            //we DO want to add available networks to  the dashboard availables list if it is not blocked for
            //preferred or wide scan, but is blocked for background scan.
            if (ApplicationState.Singleton.BlockedForAny && !ApplicationState.Singleton.BlockedForScan)
            {
                // For example, if only the connect block is set, the handler returns here. If only
                // a scan block is set, it goes on to report progress and merge results.
                return;
            }

            if (eventArgs.Length >= 2)
            {
                object[] eventArgs2 = { eventArgs[1] };
                // Only the progress value, eventArgs[1], is forwarded. The UI does not receive the
                // network list through this event.
                Eventing.GenerateUIEvent("WiMAXUI.OnScanProgress", this, eventArgs2);
            }

            List<WiMAXNetwork> networksFromSP;
            // During a scan the partial list is merged into the ongoing results. Outside a scan
            // block a full refresh is done. A first argument that is not a List<WiMAXNetwork>
            // becomes null and is passed on as null.
            if (ApplicationState.Singleton.BlockedForScan && eventArgs != null && eventArgs.Length > 0)
            {
                //instead of calling RefreshData(), just update the sorted lists, which is
                //more efficient than calling RefreshData
                networksFromSP = eventArgs[0] as List<WiMAXNetwork>;
                NetworkHandler.Singleton.AddNetworksToOngoingScanResults(networksFromSP);
            }
            else
            {
                RefreshNetworks();
            }
        }
        
        private void OnStopScanStart(object sender, object[] eventArgs)
        {
            // Released by OnStopScanComplete, or by a StopScan failure in OnAsyncError.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForStopScan);
        }

        /// <summary>
        /// Releases the two manual scan blocks and the stop scan block, but not a background scan
        /// block, which OnScanComplete or UnblockAll clears.
        /// </summary>
        private void OnStopScanComplete(object sender, object[] eventArgs)
        {
            //Only the Intel CU has a stop scan operation
            ApplicationState.Singleton.Unblock(ApplicationStateConsts.BlockForManualPreferredScan);
            ApplicationState.Singleton.Unblock(ApplicationStateConsts.BlockForManualWideScan);
            ApplicationState.Singleton.Unblock(ApplicationStateConsts.BlockForStopScan);

            WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            int ret = _wimaxSP.GetScanMode(ref scanMode);
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success
                && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED
                && NetworkHandler.AvailableNetworks.Count == 0)
            {
                Logging.LogEvent(
                    Module,
                    TraceLevel.Info,
                    this,
                    "Enabling background scanning because the scan was stopped before any networks were found."
                );
                _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
            }
        }

        /// <summary>
        /// Runs when WiMAX becomes ready. It refreshes media, restores Automatic mode if a network
        /// is already connected, and blocks for a background scan when background scanning is on
        /// and nothing is connected.
        /// </summary>
        private void OnWiMAXIsReady(object sender, object[] eventArgs)
        {
            RefreshMedia();

            // This is the same Manual-to-Automatic rule as in OnIntelCUIsInControl, applied only
            // when a network is already connected.
            if (NetworkHandler.ConnectedNetworks.Count > 0 && ConnectModeHandler.ConnectMode == ConnectModeEnum.Manual)
            {
                Logging.LogEvent(
                    Module, 
                    TraceLevel.Info, 
                    this, 
                    "Enabling auto connect mode because WiMAX became ready and a network was already connected."
                );
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Automatic;
            }

            WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            int ret = _wimaxSP.GetScanMode(ref scanMode);
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success
                && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED)
            {
                Logging.LogEvent(
                    Module,
                    TraceLevel.Info,
                    this,
                    "Enabling background scanning because WiMAX is now ready."
                );
                _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
            }

            // This reads the ScanModeHandler value, not the scanMode fetched from the service
            // publisher just above.
            if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningEnabled
                && NetworkHandler.ConnectedNetworks.Count == 0)
            {
                ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForBackgroundScan);
            }

            object[] args = new object[] { };
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, args);
        }
        
        /// <summary>
        /// Losing readiness clears every block and any APDO progress. Only media data is refreshed,
        /// not adapters or networks.
        /// </summary>
        private void OnWiMAXIsNotReady(object sender, object[] eventArgs)
        {
            ApplicationState.Singleton.UnblockAll();

            APDOHandler.FUMODownloadState = FumoDownloadStateEnum.Idle;
            APDOHandler.ProvisioningInProgress = false;

            RefreshMedia();
        }

        /// <summary>
        /// Runs when this client gains control. It follows the same steps as OnWiMAXIsReady, except
        /// that it adds the roaming check below and does not set a background scan block.
        /// </summary>
        private void OnIntelCUIsInControl(object sender, object[] eventArgs)
        {
            RefreshMedia();

            if (NetworkHandler.ConnectedNetworks.Count > 0 && ConnectModeHandler.ConnectMode == ConnectModeEnum.Manual)
            {
                Logging.LogEvent(
                    Module, 
                    TraceLevel.Info, 
                    this, 
                    "Enabling auto connect mode because the Intel CU gained control and a network was already connected."
                );
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Automatic;
            }

            WIMAX_API_SCAN_MODE scanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            int ret = _wimaxSP.GetScanMode(ref scanMode);
            if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success
                && scanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED)
            {
                Logging.LogEvent(
                    Module,
                    TraceLevel.Info,
                    this,
                    "Enabling background scanning because the Intel CU has gained control."
                );
                _wimaxSP.SetScanMode(WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED);
            }

            WIMAX_API_DEVICE_STATUS deviceStatus = default(WIMAX_API_DEVICE_STATUS);
            WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo = default(WIMAX_API_CONNECTION_PROGRESS_INFO);
            // The return value of GetDeviceStatus is not checked. If the call fails, deviceStatus
            // keeps its default value.
            _wimaxSP.GetDeviceStatus(ref deviceStatus, ref connectionProgressInfo);
            // While roaming (the device reports no roaming status of its own, a roam shows as
            // connecting), the connect block is held so that no new connect starts during the roam.
            if (deviceStatus == WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_Connecting)
            {
                //WiMAX needs to handle roaming drops, no reconnect
                ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForConnect);
            }

            object[] args = new object[] { };
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, args);
        }
        
        private void OnIntelCUIsNotInControl(object sender, object[] eventArgs)
        {
            // The same clean-up as OnWiMAXIsNotReady: every block cleared, APDO state reset, and
            // media refreshed.
            ApplicationState.Singleton.UnblockAll();
            APDOHandler.FUMODownloadState = FumoDownloadStateEnum.Idle;
            APDOHandler.ProvisioningInProgress = false;

            RefreshMedia();
        }

        private void OnProfileDeprovisioned(object sender, object[] eventArgs)
        {
            // A removed profile changes the network list, so only networks are refreshed.
            RefreshNetworks();
        }

        /// <summary>
        /// Runs when a connect begins. eventArgs[0] must be a bool saying whether the user started
        /// the connect, and the cast below throws if it is not.
        /// </summary>
        private void OnConnectStart(object sender, object[] eventArgs)
        {
            if (eventArgs == null || eventArgs.Length < 1)
            {
                return;
            }

            // Bookkeeping runs only when no connect or stop-connect block is already set. A robust
            // connect retry keeps the connect block, so a retry does not clear
            // _connectErrorSentToUI, and a second connect error in the same attempt stays hidden
            // from the UI.
            if (!ApplicationState.Singleton.BlockedForConnect
                && !ApplicationState.Singleton.BlockedForStopConnect)
            {
                APDOHandler.FUMODownloadState = FumoDownloadStateEnum.Idle;
                APDOHandler.ProvisioningInProgress = false;

                // Clearing this flag lets the next connect failure reach the UI once.
                _connectErrorSentToUI = false;
                // Acquiring makes OnIPAddressIsInvalid ignore invalid address events until a valid
                // address or an acquire result is seen.
                ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Acquiring;

                // For example, one connected network gives _fastReconnect = true, and an empty
                // list gives false.
                if (NetworkHandler.ConnectedNetworks.Count > 0)
                {
                    _fastReconnect = true;
                }
                else
                {
                    _fastReconnect = false;
                }

                // This block is released by OnConnectComplete, by OnAsyncError, or by UnblockAll
                // on disconnect, radio off, not ready or loss of control.
                ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForConnect);
            }

            // This step runs even when the block check above skipped the bookkeeping.
            bool userInitiated = (bool)eventArgs[0];
            if (userInitiated)
            {
                // A new WiMAXNetwork is passed by ref. It is stored only when the call returns
                // success and the result is not null, so on failure the previous
                // WmxNetworkBeingConnected is kept.
                WiMAXNetwork connectingNetwork = new WiMAXNetwork();
                int ret = _wimaxSP.GetConnectingNetwork(ref connectingNetwork);
                if (ret == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success && connectingNetwork != null)
                {
                    // OnAsyncError and OnDisconnectComplete read this value to name the network in
                    // their UI events.
                    ApplicationState.Singleton.WmxNetworkBeingConnected = connectingNetwork;
                    object[] eventArgs2 = { ApplicationState.Singleton.WmxNetworkBeingConnected };
                    Eventing.GenerateUIEvent("WiMAXUI.OnStateChange", this, eventArgs2);
                }
            }
        }
        
        /// <summary>
        /// Runs when the user stops a connect. It switches Automatic to Manual and sets the
        /// stop-connect block.
        /// </summary>
        private void OnStopConnectStart(object sender, object[] eventArgs)
        {
            if (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic)
            {
                Logging.LogEvent(
                    Module,
                    TraceLevel.Info,
                    this,
                    "Disabling auto connect mode because the user stopped the connection attempt."
                );
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
            }

            // While this block is set, OnAsyncError skips robust connect retries, OnConnectStart
            // skips its bookkeeping, and OnDisconnectComplete treats the disconnect as
            // user-stopped.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForStopConnect);
        }
        
        private void OnStopConnectComplete(object sender, object[] eventArgs)
        {
        }
        
        private void OnDisconnectStart(object sender, object[] eventArgs)
        {
            // Released by OnScanComplete after a background scan, by UnblockAll in
            // OnDisconnectComplete, or by a Disconnect failure in OnAsyncError.
            ApplicationState.Singleton.Block(ApplicationStateConsts.BlockForDisconnect);
        }

        /// <summary>
        /// APDO package updates are dropped when no network is connected. Otherwise the arguments
        /// are forwarded unchanged.
        /// </summary>
        private void OnAPDOPackageUpdate(object sender, object[] eventArgs)
        {
            if (NetworkHandler.ConnectedNetworks.Count == 0)
            {
                return;
            }

            Eventing.GenerateUIEvent("WiMAXSP.OnAPDO", this, eventArgs);
        }

        /// <summary>
        /// Shares the WiMAXSP.OnAPDO event name with package updates, so the UI tells the two apart
        /// only by the arguments.
        /// </summary>
        private void OnAPDOProvisioningOperation(object sender, object[] eventArgs)
        {
            if (NetworkHandler.ConnectedNetworks.Count == 0)
            {
                return;
            }

            Eventing.GenerateUIEvent("WiMAXSP.OnAPDO", this, eventArgs);
        }

        private void OnIPAddressIsValid(object sender, object[] eventArgs)
        {
            // With no connected network, the IP address state is left as it is.
            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Valid;
            }
        }

        /// <summary>
        /// An invalid address seen during connect setup, while the state is still Acquiring, is not
        /// treated as a failure.
        /// </summary>
        private void OnIPAddressIsInvalid(object sender, object[] eventArgs)
        {
            // With no connected network, the state is also left unchanged.
            if (NetworkHandler.ConnectedNetworks.Count > 0
                && ApplicationState.Singleton.IPAddressState != IPAddressStateEnum.Acquiring)
            {
                ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Invalid;
            }
        }

        /// <summary>
        /// The service publisher's report is checked against the address actually held by the first
        /// connected network before the state is set.
        /// </summary>
        private void OnIPAddressCouldNotBeAcquired(object sender, object[] eventArgs)
        {
            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                //treat the address as valid if we're actually connected and there is a valid ip
                if (MiscUtilities.IsValidIPAddress(NetworkHandler.ConnectedNetworks[0].WmxNetwork.Connection.IPv4Address))
                {
                    // A usable IPv4 address overrides the failure report, which also ends an
                    // Acquiring state set by OnConnectStart.
                    ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Valid;
                }
                else
                {                
                    // With no usable address the state becomes Invalid, even if it was still
                    // Acquiring.
                    ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Invalid;
                }
            }
        }

        private void OnPreferredProfileChanged(object sender, object[] eventArgs)
        {
            // Profile data is refreshed before the dashboard update so the UI sees the new
            // preferred profile.
            ProfileHandler.Singleton.RefreshData();

            object[] args = new object[] { };
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, args);
        }

        private void OnScanModeChanged(object sender, object[] eventArgs)
        {
            // Only the scan mode data is reloaded. No block is changed here.
            ScanModeHandler.Singleton.RefreshData();
        }

        private void OnAdapterChanged(object sender, object[] eventArgs)
        {
            // Adapter changes refresh adapter data only, not the network lists.
            RefreshAdapters();
        }

        private void OnNetworkNotification(object sender, object[] eventArgs)
        {
            // Forwarded to the UI under the same name, with the original arguments.
            Eventing.GenerateUIEvent("WiMAXSP.OnNetworkNotification", this, eventArgs);
        }

        /// <summary>
        /// The handlers above call these three wrappers, so each refresh has a single entry point.
        /// </summary>
        public void RefreshAdapters()
        {
            AdapterHandler.Singleton.RefreshData();
        }

        public void RefreshNetworks()
        {
            // Networks are always refreshed with the argument false.
            NetworkHandler.Singleton.RefreshData(false);
        }
        
        public void RefreshMedia()
        {
            // Used by the readiness and control handlers, which refresh media data rather than
            // networks.
            MediaHandler.Singleton.RefreshData();
        }
    }
}
