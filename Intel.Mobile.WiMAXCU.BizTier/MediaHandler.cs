/*
 * Tracks whether the WiMAX SDK is ready and whether this client is the primary controller, and
 * raises UI events when either changes. `InitializeStack` first brings up the stack and records
 * whether the connected network has a valid IPv4 address. It then calls `RefreshData`.
 * `RefreshData` updates the shared `_media` object and the control flag from `_wimaxSP`. Only when
 * the SDK is ready and this client is in control does it ask the scan mode, profile, adapter,
 * network, connect mode and APDO handlers to refresh. It always ends by raising the dashboard
 * update event.
 */
using System;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.Common;
using System.Security;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    public sealed class MediaHandler : BizTierBase
    {
        /// <summary>
        /// Created eagerly with the class, so `Singleton` is never null.
        /// </summary>
        private static MediaHandler _instance = new MediaHandler();
        private static WiMAXMedia _media = new WiMAXMedia();
        /// <summary>
        /// Starts as true, so the first `RefreshData` raises `OnIntelCUControlChanged` only if
        /// `IsPrimaryCU` reports false.
        /// </summary>
        private static bool _bIntelCUIsInControl = true;
        
        private static bool _bResumingFromSleep = false;

        public static MediaHandler Singleton
        {
            get { return _instance; }
        }

        public static WiMAXMedia TheMedia
        {
            get { return _media; }
        }

        public static bool IntelCUIsInControl
        {
            get { return _bIntelCUIsInControl; }
        }

        public static Exception LastUnhandledException
        {
            get
            {
                return _wimaxSP.LastUnhandledException;
            }
        }

        public static WIMAX_API_ERR_INDI_MAJOR LastMajorErrorCode
        {
            get
            {
                return _wimaxSP.LastMajorErrorCode;
            }
        }

        public static WIMAX_API_ERR_INDI_MINOR LastMinorErrorCode
        {
            get
            {
                return _wimaxSP.LastMinorErrorCode;
            }
        }

        public static bool ResumingFromSleep
        {
            get
            {
                return _bResumingFromSleep;
            }
            set
            {
                // Every assignment raises the media status event, even when the value did not
                // change; the sender is the type, since this is a static setter.
                _bResumingFromSleep = value;

                object[] eventArgs = new object[0];
                Eventing.GenerateUIEvent("WiMAXUI.OnMediaStatusChanged", typeof(MediaHandler), eventArgs);
            }
        }

        public int GetRadioState(ref bool bSwRadioState, ref bool bHwRadioState)
        {
            // Both flags are reset to false before the call, so a caller never sees values left
            // over from an earlier call.
            bSwRadioState = false;
            bHwRadioState = false;
            return _wimaxSP.GetRadioState(ref bSwRadioState, ref bHwRadioState);
        }

        public int InitializeStack()
        {
            int retVal = _wimaxSP.InitializeStack();
            if (retVal == 0)
            {
                WiMAXNetwork wmxNetwork = new WiMAXNetwork();
                // A failure here is not returned, because `retVal` is overwritten by `RefreshData`
                // below; on failure, or when `wmxNetwork` is null, `IPAddressState` keeps its
                // previous value.
                retVal = _wimaxSP.GetConnectedNetwork(ref wmxNetwork);
                if (retVal == 0 && wmxNetwork != null)
                {
                    if (MiscUtilities.IsValidIPAddress(wmxNetwork.Connection.IPv4Address))
                    {
                        ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Valid;
                    }
                    else
                    {
                        ApplicationState.Singleton.IPAddressState = IPAddressStateEnum.Invalid;
                    }
                }
                retVal = RefreshData();
            }
            return retVal;
        }

        public int RefreshData()
        {
            int retVal = 0;
            int tmpRetVal = 0;
            
            // update media
            if (_media.WiMAXIsReady != _wimaxSP.IsSDKReady)
            {
                _media.WiMAXIsReady = _wimaxSP.IsSDKReady;
                object[] eventArgs = new object[0];
                Eventing.GenerateUIEvent("WiMAXUI.OnMediaStatusChanged", this, eventArgs);
            }
            else if (_media.WiMAXIsReady == false)
            {
                object[] eventArgs = new object[0];
                Eventing.GenerateUIEvent("WiMAXUI.OnMediaStatusChanged", this, eventArgs);
            }
            
            // update IntelCU control state
            if (_bIntelCUIsInControl != _wimaxSP.IsPrimaryCU)
            {
                _bIntelCUIsInControl = _wimaxSP.IsPrimaryCU;
                object[] eventArgs = new object[0];
                Eventing.GenerateUIEvent("WiMAXUI.OnIntelCUControlChanged", this, eventArgs);
            }

            // update SDK version 
            if (_media.SDKVersion != _wimaxSP.GetSDKVersion())
            {
                _media.SDKVersion = _wimaxSP.GetSDKVersion();
            }

            // Child handlers are refreshed only while the SDK is ready and this client controls
            // the device; otherwise their data is left as it was. Each child's result is checked
            // in turn, and the last nonzero code wins. For example, if the scan mode refresh
            // returns 5 and the adapter refresh returns 7, this method returns 7.
            if (_media.WiMAXIsReady == true && _bIntelCUIsInControl == true)
            {
                tmpRetVal = ScanModeHandler.Singleton.RefreshData();
                if (tmpRetVal != 0)
                {
                    retVal = tmpRetVal;
                }

                tmpRetVal = ProfileHandler.Singleton.RefreshData();
                if (tmpRetVal != 0)
                {
                    retVal = tmpRetVal;
                }

                tmpRetVal = AdapterHandler.Singleton.RefreshData();
                if (tmpRetVal != 0)
                {
                    retVal = tmpRetVal;
                }

                // Passing true forces the network lists to be rebuilt even if the SDK list looks
                // unchanged.
                tmpRetVal = NetworkHandler.Singleton.RefreshData(true);
                if (tmpRetVal != 0)
                {
                    retVal = tmpRetVal;
                }

                tmpRetVal = ConnectModeHandler.Singleton.RefreshData();
                if (tmpRetVal != 0)
                {
                    retVal = tmpRetVal;
                }

                tmpRetVal = APDOHandler.Singleton.RefreshData();
                if (tmpRetVal != 0)
                {
                    retVal = tmpRetVal;
                }

                // Its return value is ignored and does not affect `retVal`.
                NetworkHandler.Singleton.CheckForNetworkPropertyChanges();
            }

            object[] eventArgs2 = new object[0];
            Eventing.GenerateUIEvent("WiMAXUI.OnUpdateDashboardMode", this, eventArgs2);

            return retVal;
        }
    }
}
