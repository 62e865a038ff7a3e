/*
 * Makes the subscription exports of iWmxSDK.dll callable from managed code, with one Subscribe and
 * one Unsubscribe entry for each indication kind, plus a pair for error reports. Each private
 * extern binds one native export by explicit EntryPoint. Each public static wrapper of the same
 * name logs the call, invokes the extern, logs the result and hands the native return code back
 * untouched. Subscribe wrappers pass a device id by reference together with a delegate that native
 * code can invoke; Unsubscribe wrappers pass only the device id. The class keeps no state, so
 * callers own the device id and every delegate they register.
 */
using System.Runtime.InteropServices;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    /// <summary>
    /// Has no fields and only static members, and the externs are private, so other code reaches
    /// these exports only through the logging wrappers. A delegate handed to native code is
    /// marshalled to a function pointer that stays valid only while the delegate object is alive. A
    /// caller must therefore keep its own reference to each registered delegate until the matching
    /// Unsubscribe wrapper has returned, because nothing here holds one.
    /// </summary>
    public sealed class wmxSDK_Callbacks
    {
        /// <summary>
        /// Binds the SubscribeDeviceStatusChange export. The ref parameter passes a pointer to the
        /// caller's WIMAX_API_DEVICE_ID, so any change native code makes to it is seen by the
        /// caller. The IndDeviceStatusUpdate delegate is marshalled as a native function pointer.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeDeviceStatusChange")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeDeviceStatusChange(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndDeviceStatusUpdate pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeDeviceInsertRemove with the same two-argument shape, taking an
        /// IndDeviceInsertRemove delegate as the callback. Its result comes back as a WIMAX_API_RET
        /// value with no conversion.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeDeviceInsertRemove")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeDeviceInsertRemove(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndDeviceInsertRemove pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeControlPowerManagement, taking an IndControlPowerManagement delegate. The
        /// DLL name and EntryPoint strings must match the native export exactly, or the first call
        /// fails at bind time.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeControlPowerManagement")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeControlPowerManagement(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndControlPowerManagement pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeConnectToNetwork, taking an IndConnectToNetwork delegate. Like every
        /// extern here it is private, so the public method of the same name is the only route to
        /// it.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeConnectToNetwork")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeConnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndConnectToNetwork pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeDisconnectToNetwork, taking an IndDisconnectToNetwork delegate. The
        /// managed method name carries the _wmxsdk_ prefix, so it does not clash with the public
        /// wrapper that shares the export's name.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeDisconnectToNetwork")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeDisconnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndDisconnectToNetwork pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeNetworkSearchWideScanEx, taking an IndNetworkSearchWideScanEx delegate;
        /// the Ex suffix is part of the export name and must be kept in EntryPoint.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeNetworkSearchWideScanEx")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeNetworkSearchWideScanEx(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndNetworkSearchWideScanEx pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeNetworkSearchEx, taking an IndNetworkSearchEx delegate. It is a separate
        /// export from the wide-scan variant above, with its own delegate type and its own
        /// unsubscribe counterpart.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeNetworkSearchEx")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeNetworkSearchEx(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndNetworkSearchEx pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeProvisioningOperation, taking an IndProvisioningOperation delegate; the
        /// device id goes by reference as in every subscribe extern.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeProvisioningOperation")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeProvisioningOperation(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndProvisioningOperation pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribePackageUpdate, taking an IndPackageUpdate delegate. It is distinct from
        /// the download-progress subscription that follows.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribePackageUpdate")]
        static extern WIMAX_API_RET _wmxsdk_SubscribePackageUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndPackageUpdate pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribePackageDownloadProgress, taking an IndPackageDownloadProgress delegate
        /// marshalled as a function pointer.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribePackageDownloadProgress")]
        static extern WIMAX_API_RET _wmxsdk_SubscribePackageDownloadProgress(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndPackageDownloadProgress pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeCoexistenceModeUpdate, taking an IndCoexistenceModeUpdate delegate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeCoexistenceModeUpdate")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeCoexistenceModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndCoexistenceModeUpdate pCallbackFnc
        );

        /// <summary>
        /// Binds the plural-named SubscribeCurrentPreferredProfiles export, while its callback
        /// parameter uses the singular IndCurrentPreferredProfile delegate type; both names are
        /// used as the code declares them.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeCurrentPreferredProfiles")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeCurrentPreferredProfiles(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndCurrentPreferredProfile pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeConnectedAsCurrentPreferredCapabilityStatus. Its callback type,
        /// IndConnectedAsCurrentPreferred, is shorter than the export name, so renaming either one
        /// must keep the EntryPoint string intact.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeConnectedAsCurrentPreferredCapabilityStatus")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeConnectedAsCurrentPreferredCapabilityStatus(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndConnectedAsCurrentPreferred pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribePermissionsUpdate, taking an IndPermissionsUpdate delegate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribePermissionsUpdate")]
        static extern WIMAX_API_RET _wmxsdk_SubscribePermissionsUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndPermissionsUpdate pCallbackFnc
        );

        /// <summary>
        /// Binds SubscribeFastReconnectCapabilityStatusUpdate, taking an
        /// IndFastReconnectCapabilityStatusUpdate delegate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeFastReconnectCapabilityStatusUpdate")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeFastReconnectCapabilityStatusUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndFastReconnectCapabilityStatusUpdate pCallbackFnc
        );


        /// <summary>
        /// Binds SubscribeSearchModeUpdate, taking an IndSearchModeUpdate delegate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeSearchModeUpdate")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeSearchModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndSearchModeUpdate pCallbackFnc
        );


        /// <summary>
        /// Binds SubscribeNetworkNotification, taking an IndNetworkNotification delegate; it is the
        /// last of the indication subscriptions before the unsubscribe externs begin.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeNetworkNotification")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeNetworkNotification(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndNetworkNotification pCallbackFnc
        );

        /// <summary>
        /// Binds UnsubscribeDeviceStatusChange, the counterpart of SubscribeDeviceStatusChange. It
        /// takes no callback, so the device id is the only input the native side receives.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeDeviceStatusChange")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeDeviceStatusChange(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeDeviceInsertRemove, the counterpart of SubscribeDeviceInsertRemove,
        /// with the device id as its only argument.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeDeviceInsertRemove")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeDeviceInsertRemove(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeControlPowerManagement, matching SubscribeControlPowerManagement.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeControlPowerManagement")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeControlPowerManagement(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeConnectToNetwork, matching SubscribeConnectToNetwork; the device id is
        /// still passed by reference even though no callback accompanies it.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeConnectToNetwork")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeConnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeDisconnectToNetwork, matching SubscribeDisconnectToNetwork.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeDisconnectToNetwork")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeDisconnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeNetworkSearchWideScanEx, matching the wide-scan subscription rather
        /// than the plain search one.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeNetworkSearchWideScanEx")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeNetworkSearchWideScanEx(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeNetworkSearchEx, matching SubscribeNetworkSearchEx.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeNetworkSearchEx")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeNetworkSearchEx(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeProvisioningOperation, matching SubscribeProvisioningOperation.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeProvisioningOperation")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeProvisioningOperation(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribePackageUpdate, matching SubscribePackageUpdate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribePackageUpdate")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribePackageUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribePackageDownloadProgress, matching SubscribePackageDownloadProgress.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribePackageDownloadProgress")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribePackageDownloadProgress(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeCoexistenceModeUpdate, matching SubscribeCoexistenceModeUpdate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeCoexistenceModeUpdate")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeCoexistenceModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeCurrentPreferredProfiles, whose plural name matches the subscribe
        /// export.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeCurrentPreferredProfiles")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeCurrentPreferredProfiles(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeConnectedAsCurrentPreferredCapabilityStatus, matching the subscribe
        /// export of the same suffix.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeConnectedAsCurrentPreferredCapabilityStatus")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeConnectedAsCurrentPreferredCapabilityStatus(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribePermissionsUpdate, matching SubscribePermissionsUpdate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribePermissionsUpdate")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribePermissionsUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeFastReconnectCapabilityStatusUpdate, matching its subscribe export.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeFastReconnectCapabilityStatusUpdate")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeFastReconnectCapabilityStatusUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeSearchModeUpdate, matching SubscribeSearchModeUpdate.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeSearchModeUpdate")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeSearchModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds UnsubscribeNetworkNotification, matching SubscribeNetworkNotification.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeNetworkNotification")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeNetworkNotification(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Binds SubscribeIndErrorReportEx, taking an IndErrorReportEx delegate. Unlike the other
        /// subscribe exports, its name carries an Ind prefix, and it is declared apart from the
        /// other subscribe externs.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SubscribeIndErrorReportEx")]
        static extern WIMAX_API_RET _wmxsdk_SubscribeIndErrorReportEx(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndErrorReportEx pCallbackFnc
        );

        /// <summary>
        /// Binds UnsubscribeIndErrorReportEx, the counterpart of SubscribeIndErrorReportEx, taking
        /// only the device id.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "UnsubscribeIndErrorReportEx")]
        static extern WIMAX_API_RET _wmxsdk_UnsubscribeIndErrorReportEx(
            ref WIMAX_API_DEVICE_ID deviceId
        );

        /// <summary>
        /// Wraps the SubscribeDeviceStatusChange extern with logging before and after the call. It
        /// never throws for an SDK failure: a non-success code is logged at Error level and
        /// returned, so the caller has to check the result. A missing DLL or export surfaces as the
        /// runtime's DllNotFoundException or EntryPointNotFoundException from the extern call,
        /// after the first Info entry is written and before any result entry.
        /// </summary>
        public static WIMAX_API_RET SubscribeDeviceStatusChange(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndDeviceStatusUpdate pCallbackFnc
        )
        {
            // Logged before the native call, so a call that blocks or fails inside the SDK still
            // leaves a record that it was started. Every wrapper passes typeof(wmxSDK_Functions),
            // not this class, as the source type.
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeDeviceStatusChange.");

            // deviceId is forwarded by reference, so the caller's variable holds whatever the
            // native function leaves in it. A null pCallbackFnc is passed on as a null function
            // pointer; this wrapper does not check it.
            WIMAX_API_RET error = _wmxsdk_SubscribeDeviceStatusChange(
                ref deviceId,
                pCallbackFnc
            );

            // Only WIMAX_API_RET_SUCCESS counts as success; every other enum value takes the Error
            // branch.
            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                // GetErrorString is called only on this branch, so successful calls skip it. The
                // entry is the CU_ERROR prefix, the export name, the text returned for the code,
                // and a closing period.
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeDeviceStatusChange returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                // On success the message names the success constant literally instead of
                // formatting the returned value.
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeDeviceStatusChange returned WIMAX_API_RET_SUCCESS.");
            }

            // Returned as-is from both branches, so logging never changes what the caller sees.
            return error;
        }

        /// <summary>
        /// Logs and forwards an IndDeviceInsertRemove registration. Worked case: if the extern
        /// returns WIMAX_API_RET_SUCCESS, two Info entries are written and that value is returned;
        /// any other value gives one Info entry, one Error entry, and the same value back.
        /// </summary>
        public static WIMAX_API_RET SubscribeDeviceInsertRemove(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndDeviceInsertRemove pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeDeviceInsertRemove.");

            // The marshaller keeps pCallbackFnc alive only for the duration of this call. Once it
            // returns, the caller's own reference is what keeps the native function pointer valid.
            WIMAX_API_RET error = _wmxsdk_SubscribeDeviceInsertRemove(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeDeviceInsertRemove returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeDeviceInsertRemove returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndControlPowerManagement registration for the given device. The
        /// result is reported only through the return value, never through an exception.
        /// </summary>
        public static WIMAX_API_RET SubscribeControlPowerManagement(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndControlPowerManagement pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeControlPowerManagement.");

            WIMAX_API_RET error = _wmxsdk_SubscribeControlPowerManagement(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                // The export name in this message is a literal, so a renamed export also needs
                // this string and the two Info messages updated to keep the log accurate.
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeControlPowerManagement returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeControlPowerManagement returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndConnectToNetwork registration. Callers should keep the delegate
        /// referenced until UnsubscribeConnectToNetwork succeeds for the same device id.
        /// </summary>
        public static WIMAX_API_RET SubscribeConnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndConnectToNetwork pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeConnectToNetwork.");

            // The device id goes out by reference and comes back with any native change applied
            // before the result is inspected.
            WIMAX_API_RET error = _wmxsdk_SubscribeConnectToNetwork(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeConnectToNetwork returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeConnectToNetwork returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndDisconnectToNetwork registration, following the same log, call,
        /// log-result, return sequence as every subscribe wrapper.
        /// </summary>
        public static WIMAX_API_RET SubscribeDisconnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndDisconnectToNetwork pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeDisconnectToNetwork.");

            WIMAX_API_RET error = _wmxsdk_SubscribeDisconnectToNetwork(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeDisconnectToNetwork returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeDisconnectToNetwork returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndNetworkSearchWideScanEx registration. It is paired with
        /// UnsubscribeNetworkSearchWideScanEx, not with the plain NetworkSearchEx unsubscribe.
        /// </summary>
        public static WIMAX_API_RET SubscribeNetworkSearchWideScanEx(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndNetworkSearchWideScanEx pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeNetworkSearchWideScanEx.");

            WIMAX_API_RET error = _wmxsdk_SubscribeNetworkSearchWideScanEx(
                ref deviceId,
                pCallbackFnc
            );

            // A failure here is only logged; the subscription state after a non-success code is
            // whatever the native side left, and nothing is retried.
            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeNetworkSearchWideScanEx returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeNetworkSearchWideScanEx returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndNetworkSearchEx registration, paired with
        /// UnsubscribeNetworkSearchEx.
        /// </summary>
        public static WIMAX_API_RET SubscribeNetworkSearchEx(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndNetworkSearchEx pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeNetworkSearchEx.");

            WIMAX_API_RET error = _wmxsdk_SubscribeNetworkSearchEx(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeNetworkSearchEx returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeNetworkSearchEx returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndProvisioningOperation registration; on failure the Error entry
        /// carries the GetErrorString text for the returned code.
        /// </summary>
        public static WIMAX_API_RET SubscribeProvisioningOperation(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndProvisioningOperation pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeProvisioningOperation.");

            WIMAX_API_RET error = _wmxsdk_SubscribeProvisioningOperation(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeProvisioningOperation returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeProvisioningOperation returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndPackageUpdate registration. Its unsubscribe counterpart is
        /// UnsubscribePackageUpdate, separate from the download-progress pair.
        /// </summary>
        public static WIMAX_API_RET SubscribePackageUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndPackageUpdate pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribePackageUpdate.");

            WIMAX_API_RET error = _wmxsdk_SubscribePackageUpdate(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribePackageUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribePackageUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndPackageDownloadProgress registration. Because the extern's
        /// return value is passed through unchanged, the caller can compare it against any
        /// WIMAX_API_RET member, not just success.
        /// </summary>
        public static WIMAX_API_RET SubscribePackageDownloadProgress(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndPackageDownloadProgress pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribePackageDownloadProgress.");

            WIMAX_API_RET error = _wmxsdk_SubscribePackageDownloadProgress(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribePackageDownloadProgress returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribePackageDownloadProgress returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndCoexistenceModeUpdate registration for the given device id.
        /// </summary>
        public static WIMAX_API_RET SubscribeCoexistenceModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndCoexistenceModeUpdate pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeCoexistenceModeUpdate.");

            WIMAX_API_RET error = _wmxsdk_SubscribeCoexistenceModeUpdate(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeCoexistenceModeUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeCoexistenceModeUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndCurrentPreferredProfile delegate under the plural
        /// SubscribeCurrentPreferredProfiles name; the log text uses the plural export name
        /// throughout.
        /// </summary>
        public static WIMAX_API_RET SubscribeCurrentPreferredProfiles(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndCurrentPreferredProfile pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeCurrentPreferredProfiles.");

            WIMAX_API_RET error = _wmxsdk_SubscribeCurrentPreferredProfiles(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeCurrentPreferredProfiles returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeCurrentPreferredProfiles returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndConnectedAsCurrentPreferred registration. The long export name
        /// appears in full in all three log messages and in the extern binding.
        /// </summary>
        public static WIMAX_API_RET SubscribeConnectedAsCurrentPreferredCapabilityStatus(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndConnectedAsCurrentPreferred pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeConnectedAsCurrentPreferredCapabilityStatus.");

            WIMAX_API_RET error = _wmxsdk_SubscribeConnectedAsCurrentPreferredCapabilityStatus(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeConnectedAsCurrentPreferredCapabilityStatus returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeConnectedAsCurrentPreferredCapabilityStatus returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndPermissionsUpdate registration, returning the native code
        /// unchanged.
        /// </summary>
        public static WIMAX_API_RET SubscribePermissionsUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndPermissionsUpdate pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribePermissionsUpdate.");

            WIMAX_API_RET error = _wmxsdk_SubscribePermissionsUpdate(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribePermissionsUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribePermissionsUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndFastReconnectCapabilityStatusUpdate registration for the given
        /// device id.
        /// </summary>
        public static WIMAX_API_RET SubscribeFastReconnectCapabilityStatusUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndFastReconnectCapabilityStatusUpdate pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeFastReconnectCapabilityStatusUpdate.");

            WIMAX_API_RET error = _wmxsdk_SubscribeFastReconnectCapabilityStatusUpdate(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeFastReconnectCapabilityStatusUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeFastReconnectCapabilityStatusUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndSearchModeUpdate registration; failures are logged at Error
        /// level and returned, never thrown.
        /// </summary>
        public static WIMAX_API_RET SubscribeSearchModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndSearchModeUpdate pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeSearchModeUpdate.");

            WIMAX_API_RET error = _wmxsdk_SubscribeSearchModeUpdate(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeSearchModeUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeSearchModeUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndNetworkNotification registration, the last indication
        /// subscription wrapper before the unsubscribe wrappers.
        /// </summary>
        public static WIMAX_API_RET SubscribeNetworkNotification(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndNetworkNotification pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeNetworkNotification.");

            WIMAX_API_RET error = _wmxsdk_SubscribeNetworkNotification(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeNetworkNotification returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeNetworkNotification returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards a request to drop the DeviceStatusChange subscription for the device.
        /// The delegate registered earlier should stay referenced until this returns success, since
        /// native code may still hold its function pointer until then.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeDeviceStatusChange(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeDeviceStatusChange.");

            // Only the device id crosses the boundary here, by reference as in the subscribe call.
            WIMAX_API_RET error = _wmxsdk_UnsubscribeDeviceStatusChange(
                ref deviceId
            );

            // A non-success code is logged and returned as it is; the caller decides whether to
            // keep the delegate alive after a failed unsubscribe.
            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeDeviceStatusChange returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeDeviceStatusChange returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for DeviceInsertRemove, returning the native code
        /// unchanged.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeDeviceInsertRemove(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeDeviceInsertRemove.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeDeviceInsertRemove(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeDeviceInsertRemove returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeDeviceInsertRemove returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for ControlPowerManagement, pairing with
        /// SubscribeControlPowerManagement for the same device id.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeControlPowerManagement(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeControlPowerManagement.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeControlPowerManagement(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeControlPowerManagement returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeControlPowerManagement returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for ConnectToNetwork; the same Info-then-Error-or-Info
        /// logging applies as in the subscribe wrappers.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeConnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeConnectToNetwork.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeConnectToNetwork(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeConnectToNetwork returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeConnectToNetwork returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for DisconnectToNetwork.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeDisconnectToNetwork(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeDisconnectToNetwork.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeDisconnectToNetwork(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeDisconnectToNetwork returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeDisconnectToNetwork returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for the wide-scan search indication, matching
        /// SubscribeNetworkSearchWideScanEx.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeNetworkSearchWideScanEx(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeNetworkSearchWideScanEx.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeNetworkSearchWideScanEx(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeNetworkSearchWideScanEx returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeNetworkSearchWideScanEx returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for NetworkSearchEx, separate from the wide-scan
        /// unsubscribe above.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeNetworkSearchEx(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeNetworkSearchEx.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeNetworkSearchEx(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeNetworkSearchEx returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeNetworkSearchEx returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for ProvisioningOperation, returning the native code
        /// to the caller.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeProvisioningOperation(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeProvisioningOperation.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeProvisioningOperation(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeProvisioningOperation returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeProvisioningOperation returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for PackageUpdate.
        /// </summary>
        public static WIMAX_API_RET UnsubscribePackageUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribePackageUpdate.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribePackageUpdate(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribePackageUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribePackageUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for PackageDownloadProgress.
        /// </summary>
        public static WIMAX_API_RET UnsubscribePackageDownloadProgress(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribePackageDownloadProgress.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribePackageDownloadProgress(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribePackageDownloadProgress returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribePackageDownloadProgress returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for CoexistenceModeUpdate, returning the native code
        /// unchanged.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeCoexistenceModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeCoexistenceModeUpdate.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeCoexistenceModeUpdate(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeCoexistenceModeUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeCoexistenceModeUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for CurrentPreferredProfiles, the counterpart of the
        /// wrapper that registers an IndCurrentPreferredProfile delegate.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeCurrentPreferredProfiles(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeCurrentPreferredProfiles.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeCurrentPreferredProfiles(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeCurrentPreferredProfiles returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeCurrentPreferredProfiles returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for ConnectedAsCurrentPreferredCapabilityStatus.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeConnectedAsCurrentPreferredCapabilityStatus(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeConnectedAsCurrentPreferredCapabilityStatus.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeConnectedAsCurrentPreferredCapabilityStatus(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeConnectedAsCurrentPreferredCapabilityStatus returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeConnectedAsCurrentPreferredCapabilityStatus returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for PermissionsUpdate.
        /// </summary>
        public static WIMAX_API_RET UnsubscribePermissionsUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribePermissionsUpdate.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribePermissionsUpdate(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribePermissionsUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribePermissionsUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for FastReconnectCapabilityStatusUpdate.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeFastReconnectCapabilityStatusUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeFastReconnectCapabilityStatusUpdate.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeFastReconnectCapabilityStatusUpdate(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeFastReconnectCapabilityStatusUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeFastReconnectCapabilityStatusUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for SearchModeUpdate.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeSearchModeUpdate(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeSearchModeUpdate.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeSearchModeUpdate(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeSearchModeUpdate returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeSearchModeUpdate returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for NetworkNotification, the last of the indication
        /// unsubscribe wrappers.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeNetworkNotification(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeNetworkNotification.");

            WIMAX_API_RET error = _wmxsdk_UnsubscribeNetworkNotification(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeNetworkNotification returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeNetworkNotification returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards an IndErrorReportEx registration. It follows the same pattern as the
        /// other subscribe wrappers, and the caller must keep the delegate referenced until
        /// UnsubscribeIndErrorReportEx succeeds.
        /// </summary>
        public static WIMAX_API_RET SubscribeIndErrorReportEx(
            ref WIMAX_API_DEVICE_ID deviceId,
            IndErrorReportEx pCallbackFnc
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SubscribeIndErrorReportEx.");

            // Any exception from binding the export propagates out of this call, so a missing
            // SubscribeIndErrorReportEx export leaves only the Calling entry in the log.
            WIMAX_API_RET error = _wmxsdk_SubscribeIndErrorReportEx(
                ref deviceId,
                pCallbackFnc
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SubscribeIndErrorReportEx returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "SubscribeIndErrorReportEx returned WIMAX_API_RET_SUCCESS.");
            }

            return error;
        }

        /// <summary>
        /// Logs and forwards the unsubscribe for error reports, taking only the device id used when
        /// subscribing.
        /// </summary>
        public static WIMAX_API_RET UnsubscribeIndErrorReportEx(
            ref WIMAX_API_DEVICE_ID deviceId
        )
        {
            Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method UnsubscribeIndErrorReportEx.");

            // After a success code here, the delegate passed to SubscribeIndErrorReportEx can be
            // released by the caller.
            WIMAX_API_RET error = _wmxsdk_UnsubscribeIndErrorReportEx(
                ref deviceId
            );

            if (error != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: UnsubscribeIndErrorReportEx returned " + wmxSDK_Functions.GetErrorString(error) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, System.Diagnostics.TraceLevel.Info, typeof(wmxSDK_Functions), "UnsubscribeIndErrorReportEx returned WIMAX_API_RET_SUCCESS.");
            }

            // Returns the native code unchanged, as every wrapper in the class does.
            return error;
        }
    }
}
