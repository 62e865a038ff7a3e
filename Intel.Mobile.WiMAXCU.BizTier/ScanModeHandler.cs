/*
 * Caches the device's background-scan setting and keeps the connect mode in step with it.
 * RefreshData reads the setting through _wimaxSP and SetScanMode writes it; both call
 * UpdateConnectionMode when the cached mode may have changed. That method forces manual connect
 * while scanning is off and records in _connectModeSwitched that it did so. It restores automatic
 * connect once scanning is back on, then lets ConnectModeHandler start or stop its auto connect
 * timer.
 */
using System.Diagnostics;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    public sealed class ScanModeHandler : BizTierBase
    {
        private static readonly ScanModeHandler _instance;
        /// <summary>
        /// Starts as enabled until RefreshData reads the device; SetScanMode compares against this
        /// cached value, not the device.
        /// </summary>
        private static ScanModeEnum _scanMode;
        /// <summary>
        /// Set only when this class switched automatic connect to manual, so a manual mode it did
        /// not set is not turned to automatic here.
        /// </summary>
        private static bool _connectModeSwitched;

        static ScanModeHandler()
        {
            _instance = new ScanModeHandler();

            _scanMode = ScanModeEnum.BackgroundScanningEnabled;
        }

        public static ScanModeHandler Singleton
        {
            get { return _instance; }
        }

        public static ScanModeEnum ScanMode
        {
            get { return _scanMode; }
            // Routes through SetScanMode so the device is written and the connect mode updated,
            // not just the cached field.
            set { Singleton.SetScanMode(value); }
        }

        public int RefreshData()
        {
            ScanModeEnum currScanMode = _scanMode;

            int error = 0;
            WIMAX_API_SCAN_MODE myScanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            error = _wimaxSP.GetScanMode(ref myScanMode);
            // Any mode other than disabled counts as enabled, and the value is applied even when
            // GetScanMode returned an error.
            if (myScanMode == WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_DISABLED)
            {
                _scanMode = ScanModeEnum.BackgroundScanningDisabled;
            }
            else
            {
                _scanMode = ScanModeEnum.BackgroundScanningEnabled;
            }

            if (currScanMode != _scanMode)
            {
                UpdateConnectionMode();
            }

            return error;
        }

        public int SetScanMode(ScanModeEnum newScanMode)
        {
            if (newScanMode == _scanMode)
            {
                // Returns success early when the cached mode already matches, with no device call
                // and no connect mode update.
                return 0;
            }

            WIMAX_API_SCAN_MODE myScanMode;
            if (newScanMode == ScanModeEnum.BackgroundScanningEnabled)
            {
                myScanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_ENABLED;
            }
            else
            {
                myScanMode = WIMAX_API_SCAN_MODE.SCAN_MODE_BACKGROUND_SEARCH_DISABLED;
            }

            int error = _wimaxSP.SetScanMode(myScanMode);
            if (error == 0)
            {
                _scanMode = newScanMode;
            }
            else
            {
                // On a failed write the cache is re-read from the device rather than left as it
                // was.
                RefreshData();
            }

            UpdateConnectionMode();

            return error;
        }

        private void UpdateConnectionMode()
        {
            if ((_scanMode == ScanModeEnum.BackgroundScanningDisabled) && (ConnectModeHandler.ConnectMode == ConnectModeEnum.Automatic))
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, this, "Disabling auto connect mode because background scanning has been disabled.");
                ConnectModeHandler.ConnectMode = ConnectModeEnum.Manual;
                _connectModeSwitched = true;
            }
            else
            {
                if (_connectModeSwitched)
                {
                    _connectModeSwitched = false;
                    // For example, disabling scanning while connect mode is automatic switches it
                    // to manual and sets the flag; a later enable with connect mode still manual
                    // restores automatic.
                    if ((_scanMode == ScanModeEnum.BackgroundScanningEnabled) && (ConnectModeHandler.ConnectMode == ConnectModeEnum.Manual))
                    {
                        Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, this, "Enabling auto connect mode because background scanning has been enabled.");
                        ConnectModeHandler.ConnectMode = ConnectModeEnum.Automatic;
                    }
                }
            }
            // A scan mode change that leaves the connect mode as it is still decides whether the
            // auto connect timer runs.
            ConnectModeHandler.StopOrStartAutoConnectTimer();
        }
    }
}
