/*
 * Wraps the native WiMAX SDK library in static methods: each private extern declaration binds one
 * exported entry point, and a public method calls it and hands back the SDK's status. Most public
 * methods write an Info log entry before the call, an Error entry tagged CU_ERROR with the code's
 * name on non-success, and an Info entry on success, then return the code unchanged. The caller
 * owns the WIMAX_API_DEVICE_ID; it is never created here, only passed by ref to each device call.
 * List queries give the SDK a fixed-size array of *_INTERNAL structs, read back how many were
 * filled, and copy each into a public struct, turning UTF-16 byte buffers into strings. The
 * network list also queries the profile list and attaches to each network the first profile whose
 * id, reduced to its low 24 bits, equals the network's NSP id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{

    //  This is the class that contains the P/Invokes for the WiMAX SDK API's
    public sealed class wmxSDK_Functions
    {
        /// <summary>
        /// This function opens a WiMAX API Device, and return the Device Object
        /// </summary>
        /// <param name="deviceId">Device Identification Object [OUT]</param>
        /// <returns>WIMAX_API_RET</returns>
        [DllImport("iWmxSDK.dll", EntryPoint = "WiMaxAPIOpen")]
        private static extern WIMAX_API_RET _wmxsdk_WiMaxAPIOpen(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// Same shape as WiMaxAPIOpen: the device id goes by ref, so whatever the SDK writes into
        /// it lands in the caller's variable, which later device calls then pass back in.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "WiMaxAPIOpenHijackable")]
        private static extern WIMAX_API_RET _wmxsdk_WiMaxAPIOpenHijackable(ref WIMAX_API_DEVICE_ID deviceId);


        /// <summary>
        /// The array is an [Out] buffer sized by the third parameter, so the count must hold the
        /// array capacity on entry. The [Out] struct arrays carry no SizeParamIndex: Mono cannot
        /// marshal an array of non-blittable structs with one, and the managed array's length
        /// already sizes the buffer.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetListDevice")]
        private static extern WIMAX_API_RET _wmxsdk_GetListDevice(ref WIMAX_API_DEVICE_ID deviceId, [Out] [MarshalAs(UnmanagedType.LPArray)] WIMAX_API_HW_DEVICE_ID_INTERNAL[] hwDeviceIdInternalArray, ref uint hwDeviceIdInternalCount);

        /// <summary>
        /// Device-scoped imports all take the WIMAX_API_DEVICE_ID by ref, so the native side
        /// receives a pointer to the caller's struct; the public wrappers forward the caller's own
        /// ref without reading or changing it themselves.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "WiMaxDeviceOpen")]
        private static extern WIMAX_API_RET _wmxsdk_WiMaxDeviceOpen(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// Takes the same device id as the open calls; nothing in the wrappers below enforces
        /// pairing or ordering between open and close, so that discipline is left to callers.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "WiMaxDeviceClose")]
        private static extern WIMAX_API_RET _wmxsdk_WiMaxDeviceClose(ref WIMAX_API_DEVICE_ID deviceId);

        [DllImport("iWmxSDK.dll", EntryPoint = "WiMaxAPIClose")]
        private static extern WIMAX_API_RET _wmxsdk_WiMaxAPIClose(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// Getters receive the mode by ref and the SDK writes the current value into it; the
        /// matching setter passes the enum by value as its underlying integer. The search,
        /// connection and roaming mode pairs further down follow the same pattern.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetCoexistenceMode")]
        private static extern WIMAX_API_RET _wmxsdk_GetCoexistenceMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_COEXISTENCE_MODE coexMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetCoexistenceMode")]
        private static extern WIMAX_API_RET _wmxsdk_SetCoexistenceMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_COEXISTENCE_MODE coexMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdControlPowerManagement")]
        private static extern WIMAX_API_RET _wmxsdk_CmdControlPowerManagement(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_RF_STATE powerState);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdResetToFactorySettings")]
        private static extern WIMAX_API_RET _wmxsdk_CmdResetToFactorySettings(ref WIMAX_API_DEVICE_ID deviceId);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdResetToFactorySettingsForSpecificNsp")]
        private static extern WIMAX_API_RET _wmxsdk_CmdResetToFactorySettingsForSpecificNsp(ref WIMAX_API_DEVICE_ID deviceId, uint nspId);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdResetWimaxDevice")]
        private static extern WIMAX_API_RET _wmxsdk_CmdResetWimaxDevice(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// Same [Out]-array-and-count contract as GetListDevice: the managed array's length is the
        /// buffer, and the count goes in as capacity and comes back as the number of filled
        /// entries.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetNetworkListEx")]
        private static extern WIMAX_API_RET _wmxsdk_GetNetworkListEx(ref WIMAX_API_DEVICE_ID deviceId, [Out] [MarshalAs(UnmanagedType.LPArray)] WIMAX_API_NSP_INFO_EX_INTERNAL[] nspInfoInternalArray, ref uint nspInfoInternalCount);

        /// <summary>
        /// Both strings go out as null-terminated UTF-16 (LPWStr), while profileId crosses as a
        /// plain 32-bit unsigned value.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "CmdConnectToNetwork")]
        private static extern WIMAX_API_RET _wmxsdk_CmdConnectToNetwork(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.LPWStr)] string nspName, uint profileId, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdDisconnectFromNetwork")]
        private static extern WIMAX_API_RET _wmxsdk_CmdDisconnectFromNetwork(ref WIMAX_API_DEVICE_ID deviceId);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdNetworkSearchWideScan")]
        private static extern WIMAX_API_RET _wmxsdk_CmdNetworkSearchWideScan(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// Exposed publicly as CmdNetworkSearchPreferredScan, so searching callers for the
        /// entry-point name CmdNetworkSearch will not find its uses.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "CmdNetworkSearch")]
        private static extern WIMAX_API_RET _wmxsdk_CmdNetworkSearch(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// Filled like the other [Out] arrays; GetSelectProfileList uses it directly and
        /// MarshalToNSPList reaches it through GetSelectProfileList to match profiles against
        /// networks.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetSelectProfileList")]
        private static extern WIMAX_API_RET _wmxsdk_GetSelectProfileList(ref WIMAX_API_DEVICE_ID deviceId, [Out] [MarshalAs(UnmanagedType.LPArray)] WIMAX_API_PROFILE_INFO_INTERNAL[] profileInfoInternalArray, ref uint profileInfoInternalCount);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdStopSearch")]
        private static extern WIMAX_API_RET _wmxsdk_CmdStopSearch(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// This import and those for security status, device information and connected NSP return
        /// raw *_INTERNAL structs through out; the public wrappers copy them field by field into
        /// the public types and turn their byte buffers into strings.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetLinkStatusEx")]
        private static extern WIMAX_API_RET _wmxsdk_GetLinkStatusEx(ref WIMAX_API_DEVICE_ID deviceId, out WIMAX_API_LINK_STATUS_INFO_EX_INTERNAL linkStatusInternal);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetSecurityStatus")]
        private static extern WIMAX_API_RET _wmxsdk_GetSecurityStatus(ref WIMAX_API_DEVICE_ID deviceId, out WIMAX_API_SECURITY_COMPOUND_INTERNAL securityStatus);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetDeviceInformation")]
        private static extern WIMAX_API_RET _wmxsdk_GetDeviceInformation(ref WIMAX_API_DEVICE_ID deviceId, out WIMAX_API_DEVICE_INFO_INTERNAL deviceInfo);

        /// <summary>
        /// Two out enums come back from one call, the device status and the connection progress
        /// detail, and both go straight to the caller without any conversion.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetDeviceStatus")]
        private static extern WIMAX_API_RET _wmxsdk_GetDeviceStatus(ref WIMAX_API_DEVICE_ID deviceId, out WIMAX_API_DEVICE_STATUS deviceStatus, out WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetConnectedNSPEx")]
        private static extern WIMAX_API_RET _wmxsdk_GetConnectedNSPEx(ref WIMAX_API_DEVICE_ID deviceId, out WIMAX_API_CONNECTED_NSP_INFO_EX_INTERNAL connectedNSPInternal);

        /// <summary>
        /// Statistics travel by ref, so the SDK gets the struct the wrapper passes in and writes
        /// the counters back into it; GetStatistics replaces it with a new instance first.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetStatistics")]
        private static extern WIMAX_API_RET _wmxsdk_GetStatistics(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_CONNECTION_STAT statistics);

        /// <summary>
        /// The count is the fourth parameter, because nspName comes before the array.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetContactInformation")]
        private static extern WIMAX_API_RET _wmxsdk_GetContactInformation(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.LPWStr)] string nspName, [Out] [MarshalAs(UnmanagedType.LPArray)] WIMAX_API_CONTACT_INFO_INTERNAL[] contactInfoInternalArray, ref uint contactInfoInternalCount);

        /// <summary>
        /// Passed by ref rather than out, so GetPackageInformation hands in a freshly constructed
        /// INTERNAL struct before the SDK fills it.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetPackageInformation")]
        private static extern WIMAX_API_RET _wmxsdk_GetPackageInformation(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_PACKAGE_INFO_INTERNAL packageInfoInternal);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetPackageUpdateState")]
        private static extern WIMAX_API_RET _wmxsdk_SetPackageUpdateState(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_PACKAGE_UPDATE_STATE packageUpdateState);

        /// <summary>
        /// connectionTime is a native double written by the SDK through the ref and passed on
        /// unchanged to the caller.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetConnectionTime")]
        private static extern WIMAX_API_RET _wmxsdk_GetConnectionTime(ref WIMAX_API_DEVICE_ID deviceId, ref double connectionTime);

        /// <summary>
        /// Reuses the profile INTERNAL struct and the [Out]-array contract of GetSelectProfileList;
        /// GetPreferredProfiles filters the result afterwards.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetCurrentPreferredProfiles")]
        private static extern WIMAX_API_RET _wmxsdk_GetCurrentPreferredProfiles(ref WIMAX_API_DEVICE_ID deviceId, [Out] [MarshalAs(UnmanagedType.LPArray)] WIMAX_API_PROFILE_INFO_INTERNAL[] profileInfoInternalArray, ref uint profileInfoInternalCount);

        /// <summary>
        /// Here the element type is UInt32, and SizeParamIndex = 2 points at the third, zero-based,
        /// parameter, so the count passed there sizes the native copy of the array handed to the
        /// SDK.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "SetCurrentPreferredProfiles")]
        private static extern WIMAX_API_RET _wmxsdk_SetCurrentPreferredProfiles(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] UInt32[] profileInfoInternalArray, UInt32 profileInfoInternalCount);

        /// <summary>
        /// UnmanagedType.Bool marshals the flag as a 4-byte Win32 BOOL in both directions; the set
        /// variant below passes it by value the same way.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetConnectedAsCurrentPreferredCapabilityStatus")]
        private static extern WIMAX_API_RET _wmxsdk_GetConnectedAsCurrentPreferredCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.Bool)] ref bool enabled);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetConnectedAsCurrentPreferredCapabilityStatus")]
        private static extern WIMAX_API_RET _wmxsdk_SetConnectedAsCurrentPreferredCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.Bool)] bool enabled);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetFastReconnectCapabilityStatus")]
        private static extern WIMAX_API_RET _wmxsdk_GetFastReconnectCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.Bool)] ref bool enabled);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetFastReconnectCapabilityStatus")]
        private static extern WIMAX_API_RET _wmxsdk_SetFastReconnectCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, [MarshalAs(UnmanagedType.Bool)] bool enabled);

        /// <summary>
        /// A global query with no device id; the version text comes back as a byte buffer inside
        /// the out struct and is converted by the wrapper.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetWMFComplianceVersion")]
        private static extern WIMAX_API_RET _wmxsdk_GetWMFComplianceVersion(out WIMAX_API_STR_GETTER_INTERNAL strGetterInternal);

        /// <summary>
        /// version is a raw uint written through the ref; GetWmxApiExVersion logs it as a decimal
        /// number.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetWmxApiExVersion")]
        private static extern WIMAX_API_RET _wmxsdk_GetWmxApiExVersion(ref uint version);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetSearchMode")]
        private static extern WIMAX_API_RET _wmxsdk_GetSearchMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_SCAN_MODE scanMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetSearchMode")]
        private static extern WIMAX_API_RET _wmxsdk_SetSearchMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_SCAN_MODE scanMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetConnectionMode")]
        private static extern WIMAX_API_RET _wmxsdk_GetConnectionMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_CONNECTION_MODE connectionMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetConnectionMode")]
        private static extern WIMAX_API_RET _wmxsdk_SetConnectionMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_CONNECTION_MODE connectionMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetRoamingMode")]
        private static extern WIMAX_API_RET _wmxsdk_GetRoamingMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_ROAMING_MODE roamingMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "SetRoamingMode")]
        private static extern WIMAX_API_RET _wmxsdk_SetRoamingMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_ROAMING_MODE roamingMode);

        [DllImport("iWmxSDK.dll", EntryPoint = "CmdRestoreBackupProvisioningDatabase")]
        private static extern WIMAX_API_RET _wmxsdk_CmdRestoreBackupProvisioningDatabase(ref WIMAX_API_DEVICE_ID deviceId);

        /// <summary>
        /// profileId is passed as given; CmdDeprovisionProfile does not check it against any list
        /// before calling.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "CmdDeprovisionProfile")]
        private static extern WIMAX_API_RET _wmxsdk_CmdDeprovisionProfile(ref WIMAX_API_DEVICE_ID deviceId, uint profileId);

        /// <summary>
        /// Reports association through a ref enum; the public IsConnected reduces the result to a
        /// bool.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "IsAssociated")]
        private static extern WIMAX_API_RET _wmxsdk_IsAssociated(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_ASSOCIATION_STATUS associatedStatus);

        /// <summary>
        /// No CharSet or MarshalAs is given, so the four string parameters use the DllImport
        /// default, ANSI, unlike the LPWStr strings of CmdConnectToNetwork and
        /// GetContactInformation.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "WiMaxAPIWriteTrace")]
        private static extern WIMAX_API_RET _wmxsdk_WiMaxApiWriteTrace(string moduleName, WIMAX_API_TRACE_SEVERITIES severity, string fileName, string functionName, int lineNumber, string logMsg);

        /// <summary>
        /// Both this import and GetLastErrorIndication write into caller-supplied structs passed by
        /// ref, with no INTERNAL type in between.
        /// </summary>
        [DllImport("iWmxSDK.dll", EntryPoint = "GetNetworkEvent")]
        private static extern WIMAX_API_RET _wmxsdk_GetNetworkEvent(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_NW_EVENT networkEvent);

        [DllImport("iWmxSDK.dll", EntryPoint = "GetLastErrorIndication")]
        private static extern WIMAX_API_RET _wmxsdk_GetLastErrorIndication(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_ERROR_REPORT_EX lastErrorInd);

        #region Public Functions

        /// <summary>
        /// This function opens a WiMAX API Device, and return the Device Object
        /// </summary>
        /// <param name="deviceId">Device Identification Object [OUT]</param>
        /// <returns>WIMAX_API_RET</returns>
        public static WIMAX_API_RET WiMaxAPIOpen(ref WIMAX_API_DEVICE_ID deviceId)
        {
            // Pattern shared by most wrappers below: an Info entry before the call, an Error entry
            // with the code's name from GetErrorString on any non-success, an Info entry on
            // success, and the SDK code returned unchanged so the caller decides how to react.
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method WiMaxAPIOpen.");

            WIMAX_API_RET ret = _wmxsdk_WiMaxAPIOpen(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: WiMaxAPIOpen returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "WiMaxAPIOpen returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// Identical to WiMaxAPIOpen apart from the entry point it calls and the text of its log
        /// lines.
        /// </summary>
        public static WIMAX_API_RET WiMaxAPIOpenHijackable(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method WiMaxAPIOpenHijackable.");

            WIMAX_API_RET ret = _wmxsdk_WiMaxAPIOpenHijackable(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: WiMaxAPIOpenHijackable returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "WiMaxAPIOpenHijackable returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// Returns a fresh list through hwDeviceIdList in every case: empty when the SDK call
        /// fails, otherwise one public entry per filled slot. Whatever list the caller passed in is
        /// replaced, not appended to.
        /// </summary>
        public static WIMAX_API_RET GetListDevice(ref WIMAX_API_DEVICE_ID deviceId, ref List<WIMAX_API_HW_DEVICE_ID> hwDeviceIdList)
        {
            WIMAX_API_RET ret = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetListDevice.");

            // The count starts as the array capacity, and the same variable both sizes the array
            // and tells the SDK how many slots it may fill.
            uint hwDeviceIdInternalCount = wmxSDK_Types.MAX_NUM_OF_DEVICES; //Let's just assume that the user doesn't have more than 5 total devices
            WIMAX_API_HW_DEVICE_ID_INTERNAL[] hwDeviceIdInternalArray;
            hwDeviceIdInternalArray = new WIMAX_API_HW_DEVICE_ID_INTERNAL[hwDeviceIdInternalCount];

            // On return hwDeviceIdInternalCount holds how many slots were filled; the loop below
            // uses it as its bound over the fixed-size array, so it must not exceed the capacity
            // passed in.
            ret = _wmxsdk_GetListDevice(ref deviceId, hwDeviceIdInternalArray, ref hwDeviceIdInternalCount);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetListDevice returned " + GetErrorString(ret) + ".");

            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetListDevice returned WIMAX_API_RET_SUCCESS.  NumDevices==" + hwDeviceIdInternalCount + ".");
            }

            // Created before the success check so a failed call still leaves the caller with an
            // empty, non-null list.
            hwDeviceIdList = new List<WIMAX_API_HW_DEVICE_ID>();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                for (int i = 0; i < hwDeviceIdInternalCount; i++)
                {
                    WIMAX_API_HW_DEVICE_ID hwDeviceId = new WIMAX_API_HW_DEVICE_ID();
                    hwDeviceId.structureSize = hwDeviceIdInternalArray[i].structureSize;
                    hwDeviceId.deviceIndex = hwDeviceIdInternalArray[i].deviceIndex;
                    // deviceName arrives as a UTF-16 byte buffer; GetStringFromByteArray turns it
                    // into a string ending before the first null character.
                    hwDeviceId.deviceName = GetStringFromByteArray(hwDeviceIdInternalArray[i].deviceName);
                    hwDeviceId.deviceType = hwDeviceIdInternalArray[i].deviceType;
                    hwDeviceIdList.Add(hwDeviceId);
                }
            }
            return ret;
        }

        public static WIMAX_API_RET WiMaxDeviceOpen(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method WiMaxDeviceOpen.");

            WIMAX_API_RET ret = _wmxsdk_WiMaxDeviceOpen(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: WiMaxDeviceOpen returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "WiMaxDeviceOpen returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET WiMaxDeviceClose(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method WiMaxDeviceClose.");

            WIMAX_API_RET ret = _wmxsdk_WiMaxDeviceClose(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: WiMaxDeviceClose returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "WiMaxDeviceClose returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET WiMaxAPIClose(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method WiMaxAPIClose.");

            WIMAX_API_RET ret = _wmxsdk_WiMaxAPIClose(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: WiMaxAPIClose returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "WiMaxAPIClose returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// coexMode is meaningful only when the return is success; nothing here resets it on
        /// failure, so callers must check the return code before using it.
        /// </summary>
        public static WIMAX_API_RET GetCoexistenceMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_COEXISTENCE_MODE coexMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetCoexistenceMode.");

            WIMAX_API_RET ret = _wmxsdk_GetCoexistenceMode(ref deviceId, ref coexMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetCoexistenceMode returned " + GetErrorString(ret) + ".");

            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetCoexistenceMode returned WIMAX_API_RET_SUCCESS.  coexMode==" + coexMode.ToString() + ".");
            }

            return ret;
        }

        /// <summary>
        /// The requested mode is logged before the call, so a failed change can be matched to its
        /// request in the trace.
        /// </summary>
        public static WIMAX_API_RET SetCoexistenceMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_COEXISTENCE_MODE coexMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetCoexistenceMode [" + coexMode.ToString() + "].");

            WIMAX_API_RET ret = _wmxsdk_SetCoexistenceMode(ref deviceId, coexMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetCoexistenceMode returned " + GetErrorString(ret) + ".");

            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetCoexistenceMode returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// The requested RF state is written into the log line ahead of the call, which lets a
        /// failed power change be paired with what was asked for.
        /// </summary>
        public static WIMAX_API_RET CmdControlPowerManagement(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_RF_STATE powerState)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdControlPowerManagement [" + powerState.ToString() + "].");

            WIMAX_API_RET ret = _wmxsdk_CmdControlPowerManagement(ref deviceId, powerState);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdControlPowerManagement returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdControlPowerManagement returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET CmdResetToFactorySettings(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdResetToFactorySettings.");

            WIMAX_API_RET ret = _wmxsdk_CmdResetToFactorySettings(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdResetToFactorySettings returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdResetToFactorySettings returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// nspId is logged in decimal via ToString before the call, then passed to the SDK
        /// unchanged.
        /// </summary>
        public static WIMAX_API_RET CmdResetToFactorySettingsForSpecificNsp(ref WIMAX_API_DEVICE_ID deviceId, uint nspId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdResetToFactorySettingsForSpecificNsp [" + nspId.ToString() + "].");

            WIMAX_API_RET ret = _wmxsdk_CmdResetToFactorySettingsForSpecificNsp(ref deviceId, nspId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdResetToFactorySettingsForSpecificNsp returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdResetToFactorySettingsForSpecificNsp returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET CmdResetWimaxDevice(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdResetWimaxDevice.");

            WIMAX_API_RET ret = _wmxsdk_CmdResetWimaxDevice(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdResetWimaxDevice returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdResetWimaxDevice returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// On success, conversion and profile matching are delegated to MarshalToNSPList, whose
        /// return code replaces the SDK's; on failure the caller gets an empty list and the SDK's
        /// code. Log lines use the name GetNetworkList, not GetNetworkListEx.
        /// </summary>
        public static WIMAX_API_RET GetNetworkListEx(ref WIMAX_API_DEVICE_ID deviceId, ref List<WIMAX_API_NSP_INFO_EX> nspInfoList)
        {
            WIMAX_API_RET ret = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetNetworkList.");

            uint nspInfoInternalCount = wmxSDK_Types.MAX_NUM_OF_NSP; //WIMAX_API_NSP_MAX
            WIMAX_API_NSP_INFO_EX_INTERNAL[] nspInfoInternalArray;
            nspInfoInternalArray = new WIMAX_API_NSP_INFO_EX_INTERNAL[nspInfoInternalCount];

            // The count goes in as the array capacity and comes back as the number of valid
            // entries. The array is marshalled out only as an
            // [Out] buffer.
            ret = _wmxsdk_GetNetworkListEx(ref deviceId, nspInfoInternalArray, ref nspInfoInternalCount);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetNetworkList returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetNetworkList returned WIMAX_API_RET_SUCCESS.  NumNetworks==" + nspInfoInternalCount + ".");
            }

            // Replaced up front so a failed call still yields an empty list; MarshalToNSPList
            // creates its own new list too, so the one made here is what callers see only on
            // failure.
            nspInfoList = new List<WIMAX_API_NSP_INFO_EX>();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                // MarshalToNSPList makes a second SDK call, GetSelectProfileList, to attach a
                // profile to each network, so one GetNetworkListEx costs two round trips to the
                // SDK.
                ret = wmxSDK_Functions.MarshalToNSPList(ref deviceId, nspInfoInternalArray, nspInfoInternalCount, ref nspInfoList);
            }

            return ret;
        }

        public static WIMAX_API_RET CmdConnectToNetwork(ref WIMAX_API_DEVICE_ID deviceId, string nspName, uint profileId, string password)
        {
            // Only the NSP name and profile id are written to the log line.
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdConnectToNetwork [nspName: " + nspName + "; profileId: " + profileId.ToString() + "].");

            WIMAX_API_RET ret = _wmxsdk_CmdConnectToNetwork(ref deviceId, nspName, profileId, "");
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdConnectToNetwork returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdConnectToNetwork returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET CmdDisconnectFromNetwork(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdDisconnectFromNetwork.");

            WIMAX_API_RET ret = _wmxsdk_CmdDisconnectFromNetwork(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdDisconnectFromNetwork returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdDisconnectFromNetwork returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET CmdNetworkSearchWideScan(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdNetworkSearchWideScan.");

            WIMAX_API_RET ret = _wmxsdk_CmdNetworkSearchWideScan(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdNetworkSearchWideScan returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdNetworkSearchWideScan returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// Public name differs from the entry point: this calls CmdNetworkSearch, and its log lines
        /// also say CmdNetworkSearch.
        /// </summary>
        public static WIMAX_API_RET CmdNetworkSearchPreferredScan(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdNetworkSearch.");

            WIMAX_API_RET ret = _wmxsdk_CmdNetworkSearch(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdNetworkSearch returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdNetworkSearch returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// With log false every Logging call here is skipped, error reports included;
        /// MarshalToNSPList passes false and writes its own error entry instead.
        /// </summary>
        public static WIMAX_API_RET GetSelectProfileList(ref WIMAX_API_DEVICE_ID deviceId, ref List<WIMAX_API_PROFILE_INFO> profileInfoList, bool log)
        {
            WIMAX_API_RET ret = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            if (log)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetSelectProfileList.");
            }

            // The capacity is a literal here, and GetPreferredProfiles and GetContactInformation
            // use the same literal 32, so changing one of them does not change the others.
            uint profileInfoInternalCount = 32; //WIMAX_API_PROFILE_SELECT_MAX
            WIMAX_API_PROFILE_INFO_INTERNAL[] profileInfoInternalArray;
            profileInfoInternalArray = new WIMAX_API_PROFILE_INFO_INTERNAL[profileInfoInternalCount];

            ret = _wmxsdk_GetSelectProfileList(ref deviceId, profileInfoInternalArray, ref profileInfoInternalCount);
            // Both log branches test log first, so with log false neither runs whatever the SDK
            // returned.
            if (log && (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS))
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetSelectProfileList returned " + GetErrorString(ret) + ".");
            }
            else if (log && (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS))
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetSelectProfileList returned WIMAX_API_RET_SUCCESS.  NumProfiles==" + profileInfoInternalCount + ".");
            }

            // Always replaced, so after a failed call the caller sees an empty list; in
            // MarshalToNSPList that empty list means no network matches a profile.
            profileInfoList = new List<WIMAX_API_PROFILE_INFO>();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                for (int i = 0; i < profileInfoInternalCount; i++)
                {
                    WIMAX_API_PROFILE_INFO profileInfo = new WIMAX_API_PROFILE_INFO();
                    profileInfo.structureSize = profileInfoInternalArray[i].structureSize;
                    profileInfo.profileId = profileInfoInternalArray[i].profileId;
                    profileInfo.profileName = GetStringFromByteArray(profileInfoInternalArray[i].profileName);
                    profileInfoList.Add(profileInfo);
                }
            }

            return ret;
        }

        public static WIMAX_API_RET CmdStopSearch(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdStopSearch.");

            WIMAX_API_RET ret = _wmxsdk_CmdStopSearch(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdStopSearch returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdStopSearch returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// Log lines name GetLinkStatus. On failure linkStatus is replaced by a newly constructed
        /// instance with none of the SDK's values copied in.
        /// </summary>
        public static WIMAX_API_RET GetLinkStatusEx(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_LINK_STATUS_INFO_EX linkStatus)
        {
            WIMAX_API_RET ret = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetLinkStatus.");

            WIMAX_API_LINK_STATUS_INFO_EX_INTERNAL linkStatusInternal = new WIMAX_API_LINK_STATUS_INFO_EX_INTERNAL();
            ret = _wmxsdk_GetLinkStatusEx(ref deviceId, out linkStatusInternal);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetLinkStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                // The success log reads the raw INTERNAL fields before any conversion, so it shows
                // the numbers exactly as the SDK returned them.
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetLinkStatus returned WIMAX_API_RET_SUCCESS.  linkQuality==" + linkStatusInternal.linkQuality + "; RSSI==" + linkStatusInternal.RSSI + "; CINR== " + linkStatusInternal.CINR + "; Freq== " + linkStatusInternal.centerFrequency + ".");
            }

            linkStatus = new WIMAX_API_LINK_STATUS_INFO_EX();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                linkStatus.structureSize = linkStatusInternal.structureSize;
                linkStatus.centerFrequency = linkStatusInternal.centerFrequency;
                linkStatus.linkQuality = linkStatusInternal.linkQuality;
                linkStatus.RSSI = linkStatusInternal.RSSI;
                linkStatus.CINR = linkStatusInternal.CINR;
                linkStatus.txPWR = linkStatusInternal.txPWR;
                // bsId is rendered as six hyphen-separated hex pairs; a null buffer or one whose
                // length is not BS_ID_SIZE yields an empty string.
                linkStatus.bsId = GetBSIDFromByteArray(linkStatusInternal.bsId);
            }

            return ret;
        }

        /// <summary>
        /// Turns the two SDK status enums into booleans and copies nspId, realm status and the
        /// realm string; on failure the caller gets a new, unfilled instance.
        /// </summary>
        public static WIMAX_API_RET GetSecurityStatus(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_SECURITY_COMPOUND securityStatus)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetSecurityStatus.");

            WIMAX_API_RET ret;

            WIMAX_API_SECURITY_COMPOUND_INTERNAL securityStatusInternal = new WIMAX_API_SECURITY_COMPOUND_INTERNAL();
            ret = _wmxsdk_GetSecurityStatus(ref deviceId, out securityStatusInternal);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetSecurityStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                // NSPRealm is converted here for the log and converted again below for the result.
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetSecurityStatus returned WIMAX_API_RET_SUCCESS.  NSPRealm==" + GetStringFromByteArray(securityStatusInternal.NSPRealm) + "; nwSecurityStatus==" + securityStatusInternal.nwSecurityStatus + "; sfEncryptionStatus==" + securityStatusInternal.sfEncryptionStatus + "; RealmStatus==" + securityStatusInternal.realmStatus + ".");
            }

            securityStatus = new WIMAX_API_SECURITY_COMPOUND();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                securityStatus.structureSize = securityStatusInternal.structureSize;
                securityStatus.nspId = securityStatusInternal.nspId;

                // Only NW_SECURITY_ENABLED gives true; NW_SECURITY_DISABLED and any other value,
                // including one outside the enum, fall to the default branch and give false.
                switch (securityStatusInternal.nwSecurityStatus)
                {
                    case WIMAX_API_NW_SECURITY_STATUS.NW_SECURITY_ENABLED:
                        {
                            securityStatus.nwSecurityEnabled = true;
                            break;
                        }

                    case WIMAX_API_NW_SECURITY_STATUS.NW_SECURITY_DISABLED:
                    default:
                        {
                            securityStatus.nwSecurityEnabled = false;
                            break;
                        }
                }

                // Same rule as above: only SERVICE_FLOWS_ENCRYPTION_ENABLED gives true, every
                // other value maps to false.
                switch (securityStatusInternal.sfEncryptionStatus)
                {
                    case WIMAX_API_SERVICE_FLOWS_SECURITY_STATUS.SERVICE_FLOWS_ENCRYPTION_ENABLED:
                        {
                            securityStatus.serviceFlowsEncrypted = true;
                            break;
                        }

                    case WIMAX_API_SERVICE_FLOWS_SECURITY_STATUS.SERVICE_FLOWS_ENCRYPTION_DISABLED:
                    default:
                        {
                            securityStatus.serviceFlowsEncrypted = false;
                            break;
                        }
                }

                securityStatus.realmStatus = securityStatusInternal.realmStatus;
                securityStatus.NSPRealm = GetStringFromByteArray(securityStatusInternal.NSPRealm);
            }

            return ret;
        }

        /// <summary>
        /// Flattens the INTERNAL struct into the public one: each of the four version records (hw,
        /// sw, rf, asic) gets its size copied and its name and version buffers converted to
        /// strings.
        /// </summary>
        public static WIMAX_API_RET GetDeviceInformation(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_DEVICE_INFO deviceInfo)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetDeviceInformation.");

            WIMAX_API_RET ret;

            WIMAX_API_DEVICE_INFO_INTERNAL deviceInfoInternal = new WIMAX_API_DEVICE_INFO_INTERNAL();
            ret = _wmxsdk_GetDeviceInformation(ref deviceId, out deviceInfoInternal);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetDeviceInformation returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetDeviceInformation returned WIMAX_API_RET_SUCCESS.");
            }

            deviceInfo = new WIMAX_API_DEVICE_INFO();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                deviceInfo.structureSize = deviceInfoInternal.structureSize;

                deviceInfo.hwVersion.structureSize = deviceInfoInternal.hwVersion.structureSize;
                deviceInfo.hwVersion.name = GetStringFromByteArray(deviceInfoInternal.hwVersion.name);
                deviceInfo.hwVersion.version = GetStringFromByteArray(deviceInfoInternal.hwVersion.version);

                deviceInfo.swVersion.structureSize = deviceInfoInternal.swVersion.structureSize;
                deviceInfo.swVersion.name = GetStringFromByteArray(deviceInfoInternal.swVersion.name);
                deviceInfo.swVersion.version = GetStringFromByteArray(deviceInfoInternal.swVersion.version);

                deviceInfo.rfVersion.structureSize = deviceInfoInternal.rfVersion.structureSize;
                deviceInfo.rfVersion.name = GetStringFromByteArray(deviceInfoInternal.rfVersion.name);
                deviceInfo.rfVersion.version = GetStringFromByteArray(deviceInfoInternal.rfVersion.version);

                deviceInfo.asicVersion.structureSize = deviceInfoInternal.asicVersion.structureSize;
                deviceInfo.asicVersion.name = GetStringFromByteArray(deviceInfoInternal.asicVersion.name);
                deviceInfo.asicVersion.version = GetStringFromByteArray(deviceInfoInternal.asicVersion.version);

                // The MAC becomes six hyphen-separated hex pairs, or an empty string when the
                // buffer is null or its length is not MAC_ADRESS_SIZE.
                deviceInfo.macAddress = GetMACAddressFromByteArray(deviceInfoInternal.macAddress);

                deviceInfo.vendorName = GetStringFromByteArray(deviceInfoInternal.vendorName);
                deviceInfo.vendorSpecificInfo = GetStringFromByteArray(deviceInfoInternal.vendorSpecificInfo);
                // vendorSpecificInfoIncl is copied as is, and vendorSpecificInfo is converted
                // whatever that flag says.
                deviceInfo.vendorSpecificInfoIncl = deviceInfoInternal.vendorSpecificInfoIncl;
            }

            return ret;
        }

        /// <summary>
        /// Unlike most getters there is no INTERNAL conversion: the two enums come straight from
        /// the SDK into the caller's variables.
        /// </summary>
        public static WIMAX_API_RET GetDeviceStatus(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_DEVICE_STATUS deviceStatus, ref WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetDeviceStatus.");

            // Both outputs get starting values before the call; the out call then writes over them
            // with what the SDK reports.
            deviceStatus = WIMAX_API_DEVICE_STATUS.WIMAX_API_DEVICE_STATUS_UnInitialized;
            connectionProgressInfo = WIMAX_API_CONNECTION_PROGRESS_INFO.WIMAX_API_DEVICE_CONNECTION_PROGRESS_Ranging;

            WIMAX_API_RET ret;

            ret = _wmxsdk_GetDeviceStatus(ref deviceId, out deviceStatus, out connectionProgressInfo);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetDeviceStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetDeviceStatus returned WIMAX_API_RET_SUCCESS.  deviceStatus==" + deviceStatus + ".");
            }

            return ret;
        }

        /// <summary>
        /// Copies the connected network's name, realm, id, activation, signal figures and network
        /// type into the public struct on success only.
        /// </summary>
        public static WIMAX_API_RET GetConnectedNSPEx(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_CONNECTED_NSP_INFO_EX connectedNSP)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetConnectedNSPEx.");

            WIMAX_API_RET ret;

            WIMAX_API_CONNECTED_NSP_INFO_EX_INTERNAL connectedNSPInternal = new WIMAX_API_CONNECTED_NSP_INFO_EX_INTERNAL();
            ret = _wmxsdk_GetConnectedNSPEx(ref deviceId, out connectedNSPInternal);
            // WIMAX_API_RET_FAILED is left out of the error branch and of the success branch, so
            // that result writes no log entry after the call; every other non-success code is
            // logged as an error.
            if ((ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS) && (ret != WIMAX_API_RET.WIMAX_API_RET_FAILED))
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetConnectedNSP returned " + GetErrorString(ret) + ".");
            }
            else if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetConnectedNSP returned WIMAX_API_RET_SUCCESS.  NSPName==" + GetStringFromByteArray(connectedNSPInternal.NSPName) + "; linkQuality==" + connectedNSPInternal.linkQuality + "; RSSI==" + connectedNSPInternal.RSSI + "; CINR==" + connectedNSPInternal.CINR + ".");
            }

            // connectedNSP is filled only on success; for FAILED and all other codes the caller
            // receives a newly constructed instance.
            connectedNSP = new WIMAX_API_CONNECTED_NSP_INFO_EX();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                connectedNSP.structureSize = connectedNSPInternal.structureSize;
                connectedNSP.NSPName = GetStringFromByteArray(connectedNSPInternal.NSPName);
                connectedNSP.NSPRealm = GetStringFromByteArray(connectedNSPInternal.NSPRealm);
                connectedNSP.NSPId = connectedNSPInternal.NSPId;
                connectedNSP.activated = connectedNSPInternal.activated;
                connectedNSP.linkQuality = connectedNSPInternal.linkQuality;
                connectedNSP.RSSI = connectedNSPInternal.RSSI;
                connectedNSP.CINR = connectedNSPInternal.CINR;
                connectedNSP.networkType = connectedNSPInternal.networkType;
            }

            return ret;
        }

        public static WIMAX_API_RET GetStatistics(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_CONNECTION_STAT statistics)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetStatistics.");

            // Replaced before the call because the import passes it by ref, so what goes to the
            // SDK is a fresh value rather than the caller's previous counters.
            statistics = new WIMAX_API_CONNECTION_STAT();

            WIMAX_API_RET ret = _wmxsdk_GetStatistics(ref deviceId, ref statistics);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetStatistics returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetStatistics returned WIMAX_API_RET_SUCCESS.  RxBytes==" + statistics.totalRxByte + "; RxPackets==" + statistics.totalRxPackets + "; TxBytes==" + statistics.totalTxByte + "; TxPackets==" + statistics.totalTxPackets + ".");
            }

            return ret;
        }

        /// <summary>
        /// nspName selects which network's contacts are returned; it goes to the SDK as a UTF-16
        /// string and the result is copied like the other lists.
        /// </summary>
        public static WIMAX_API_RET GetContactInformation(ref WIMAX_API_DEVICE_ID deviceId, string nspName, ref List<WIMAX_API_CONTACT_INFO> contactInfoList)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetContactInformation.");

            WIMAX_API_RET ret;

            uint contactInfoInternalCount = 32; //WIMAX_API_CONTACT_INFO_MAX
            WIMAX_API_CONTACT_INFO_INTERNAL[] contactInfoInternalArray;
            contactInfoInternalArray = new WIMAX_API_CONTACT_INFO_INTERNAL[contactInfoInternalCount];

            ret = _wmxsdk_GetContactInformation(ref deviceId, nspName, contactInfoInternalArray, ref contactInfoInternalCount);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetContactInformation returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetContactInformation returned WIMAX_API_RET_SUCCESS.  NumContacts==" + contactInfoInternalCount + ".");
            }

            contactInfoList = new List<WIMAX_API_CONTACT_INFO>();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                // Each filled slot yields one public entry: textForURI and URI buffers go through
                // GetStringFromByteArray, and contactType is copied as is.
                for (int i = 0; i < contactInfoInternalCount; i++)
                {
                    WIMAX_API_CONTACT_INFO contactInfo = new WIMAX_API_CONTACT_INFO();
                    contactInfo.structureSize = contactInfoInternalArray[i].structureSize;
                    contactInfo.textForURI = GetStringFromByteArray(contactInfoInternalArray[i].textForURI);
                    contactInfo.URI = GetStringFromByteArray(contactInfoInternalArray[i].URI);
                    contactInfo.contactType = contactInfoInternalArray[i].contactType;
                    contactInfoList.Add(contactInfo);
                }
            }


            return ret;
        }

        public static WIMAX_API_RET GetPackageInformation(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_PACKAGE_INFO packageInfo)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetPackageInformation.");

            WIMAX_API_RET ret;

            WIMAX_API_PACKAGE_INFO_INTERNAL packageInfoInternal = new WIMAX_API_PACKAGE_INFO_INTERNAL();

            ret = _wmxsdk_GetPackageInformation(ref deviceId, ref packageInfoInternal);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetPackageInformation returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetPackageInformation returned WIMAX_API_RET_SUCCESS.  filePath==" + GetStringFromByteArray(packageInfoInternal.filePath) + "; fileName==" + GetStringFromByteArray(packageInfoInternal.fileName));
            }

            // Replaced with a new instance in every case; the SDK's fields, including the three
            // update flags, are copied in only on success.
            packageInfo = new WIMAX_API_PACKAGE_INFO();

            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                packageInfo.structureSize = packageInfoInternal.structureSize;
                packageInfo.filePath = GetStringFromByteArray(packageInfoInternal.filePath);
                packageInfo.fileName = GetStringFromByteArray(packageInfoInternal.fileName);
                packageInfo.forceReboot = packageInfoInternal.forceReboot;
                packageInfo.mandatoryUpdate = packageInfoInternal.mandatoryUpdate;
                packageInfo.warnUser = packageInfoInternal.warnUser;
            }

            return ret;
        }

        public static WIMAX_API_RET SetPackageUpdateState(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_PACKAGE_UPDATE_STATE packageUpdateState)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetPackageUpdateState [" + packageUpdateState + "].");

            WIMAX_API_RET ret;

            ret = _wmxsdk_SetPackageUpdateState(ref deviceId, packageUpdateState);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetPackageUpdateState returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetPackageUpdateState returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// connectionTime is written by the SDK through the ref and logged with default double
        /// formatting.
        /// </summary>
        public static WIMAX_API_RET GetConnectionTime(ref WIMAX_API_DEVICE_ID deviceId, ref double connectionTime)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetConnectionTime.");

            WIMAX_API_RET ret;

            ret = _wmxsdk_GetConnectionTime(ref deviceId, ref connectionTime);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetConnectionTime returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetConnectionTime returned WIMAX_API_RET_SUCCESS.  connectionTime==" + connectionTime + ".");
            }

            return ret;
        }

        /// <summary>
        /// The public name drops "Current"; it calls GetCurrentPreferredProfiles and logs under
        /// that name. The result list can be shorter than the count the SDK reported, because
        /// invalid entries are dropped below.
        /// </summary>
        public static WIMAX_API_RET GetPreferredProfiles(ref WIMAX_API_DEVICE_ID deviceId, ref List<WIMAX_API_PROFILE_INFO> profileInfoList)
        {
            WIMAX_API_RET ret = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetCurrentPreferredProfiles.");

            uint profileInfoInternalCount = 32;
            WIMAX_API_PROFILE_INFO_INTERNAL[] profileInfoInternalArray;
            profileInfoInternalArray = new WIMAX_API_PROFILE_INFO_INTERNAL[profileInfoInternalCount];

            ret = _wmxsdk_GetCurrentPreferredProfiles(ref deviceId, profileInfoInternalArray, ref profileInfoInternalCount);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetCurrentPreferredProfiles returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetCurrentPreferredProfiles returned WIMAX_API_RET_SUCCESS.  NumPreferredProfiles==" + profileInfoInternalCount + ".");
            }

            profileInfoList = new List<WIMAX_API_PROFILE_INFO>();
            if (ret == WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                for (int i = 0; i < profileInfoInternalCount; i++)
                {
                    WIMAX_API_PROFILE_INFO profileInfo = new WIMAX_API_PROFILE_INFO();
                    profileInfo.structureSize = profileInfoInternalArray[i].structureSize;
                    profileInfo.profileId = profileInfoInternalArray[i].profileId;
                    profileInfo.profileName = GetStringFromByteArray(profileInfoInternalArray[i].profileName);

                    // Entries with profileId 0 or an empty name are skipped with one error entry
                    // each; for example, a returned count of 2 where slot 1 has profileId 0 puts
                    // only slot 0 in the list and logs one error.
                    if ((profileInfo.profileId != 0) && !(string.IsNullOrEmpty(profileInfo.profileName)))
                    {
                        profileInfoList.Add(profileInfo);
                    }
                    else
                    {
                        Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetCurrentPreferredProfiles returned a profile w/ a profileId of 0 or an empty profileName.");
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Only profile ids reach the SDK; names serve the log alone. profileInfoList must not be
        /// null, since its Count is read before any check.
        /// </summary>
        public static WIMAX_API_RET SetPreferredProfiles(ref WIMAX_API_DEVICE_ID deviceId, List<WIMAX_API_PROFILE_INFO> profileInfoList)
        {
            WIMAX_API_RET ret = WIMAX_API_RET.WIMAX_API_RET_SUCCESS;

            UInt32[] profileInfoInternalArray;
            // The array length equals the list count, which is also the value passed as the count
            // argument named by SizeParamIndex.
            profileInfoInternalArray = new UInt32[profileInfoList.Count];
            for (int i = 0; i < profileInfoList.Count; i++)
            {
                profileInfoInternalArray[i] = profileInfoList[i].profileId;
            }

            // Added additional data to the log message to make it more readable
            if (profileInfoList.Count == 0)
            {
                // An empty list is still sent, as a zero-length array with count 0, which the log
                // line labels as unsetting.
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetCurrentPreferredProfiles [Unsetting the Preferred Profile].");
            }
            else if (profileInfoList.Count == 1)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetCurrentPreferredProfiles [" + profileInfoList[0].profileName + "].");
            }
            else
            {
                // Two or more profiles are still sent to the SDK; only the log level of this entry
                // changes to Error.
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: Calling SDK method SetCurrentPreferredProfiles [Setting More Than One Preferred Profile].");
            }

            // Convert.ToUInt32 turns the int Count into the UInt32 the import expects; a list
            // count is never negative, so the conversion cannot throw here.
            ret = _wmxsdk_SetCurrentPreferredProfiles(ref deviceId, profileInfoInternalArray, Convert.ToUInt32(profileInfoList.Count));
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetCurrentPreferredProfiles returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetCurrentPreferredProfiles returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// enabled is marshalled as a 4-byte BOOL in both directions and logged as True or False.
        /// </summary>
        public static WIMAX_API_RET GetConnectedAsCurrentPreferredCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, ref bool enabled)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetConnectedAsCurrentPreferredCapabilityStatus.");

            WIMAX_API_RET ret;

            ret = _wmxsdk_GetConnectedAsCurrentPreferredCapabilityStatus(ref deviceId, ref enabled);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetConnectedAsCurrentPreferredCapabilityStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetConnectedAsCurrentPreferredCapabilityStatus returned WIMAX_API_RET_SUCCESS.  enabled==" + enabled + ".");
            }

            return ret;
        }

        public static WIMAX_API_RET SetConnectedAsCurrentPreferredCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, bool enabled)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetConnectedAsCurrentPreferredCapabilityStatus [" + enabled + "].");

            WIMAX_API_RET ret;

            ret = _wmxsdk_SetConnectedAsCurrentPreferredCapabilityStatus(ref deviceId, enabled);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetConnectedAsCurrentPreferredCapabilityStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetConnectedAsCurrentPreferredCapabilityStatus returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET GetFastReconnectCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, ref bool enabled)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetFastReconnectCapabilityStatus.");

            WIMAX_API_RET ret;

            ret = _wmxsdk_GetFastReconnectCapabilityStatus(ref deviceId, ref enabled);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetFastReconnectCapabilityStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetFastReconnectCapabilityStatus returned WIMAX_API_RET_SUCCESS.  enabled==" + enabled + ".");
            }

            return ret;
        }

        /// <summary>
        /// Setting the flag logs the requested value first; the SDK's result code is returned
        /// unchanged.
        /// </summary>
        public static WIMAX_API_RET SetFastReconnectCapabilityStatus(ref WIMAX_API_DEVICE_ID deviceId, bool enabled)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetFastReconnectCapabilityStatus [" + enabled + "].");

            WIMAX_API_RET ret;

            ret = _wmxsdk_SetFastReconnectCapabilityStatus(ref deviceId, enabled);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetFastReconnectCapabilityStatus returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetFastReconnectCapabilityStatus returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// Needs no device id. wmfComplianceVersion is cleared first, so on failure the caller gets
        /// an empty string rather than its old value.
        /// </summary>
        public static WIMAX_API_RET GetWMFComplianceVersion(ref string wmfComplianceVersion)
        {
            wmfComplianceVersion = string.Empty;

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetWMFComplianceVersion.");

            WIMAX_API_STR_GETTER_INTERNAL strGetterInternal;
            strGetterInternal = new WIMAX_API_STR_GETTER_INTERNAL();

            WIMAX_API_RET ret = _wmxsdk_GetWMFComplianceVersion(out strGetterInternal);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetWMFComplianceVersion returned " + GetErrorString(ret) + ".");

            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetWMFComplianceVersion returned WIMAX_API_RET_SUCCESS.  version==" + GetStringFromByteArray(strGetterInternal.version) + ".");
                // Converted a second time for the result after the log line already converted the
                // same buffer.
                wmfComplianceVersion = GetStringFromByteArray(strGetterInternal.version);
            }

            return ret;
        }

        public static WIMAX_API_RET GetWmxApiExVersion(ref uint version)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetWmxApiExVersion.");

            WIMAX_API_RET ret = _wmxsdk_GetWmxApiExVersion(ref version);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetWmxApiExVersion returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetWmxApiExVersion returned WIMAX_API_RET_SUCCESS.  version==" + version + ".");
            }

            return ret;
        }

        public static WIMAX_API_RET GetSearchMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_SCAN_MODE scanMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetSearchMode.");

            WIMAX_API_RET ret = _wmxsdk_GetSearchMode(ref deviceId, ref scanMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetSearchMode returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetSearchMode returned WIMAX_API_RET_SUCCESS.  searchMode==" + scanMode + ".");
            }

            return ret;
        }

        /// <summary>
        /// Setter for the search mode read by GetSearchMode; the requested value is logged by name
        /// before the call.
        /// </summary>
        public static WIMAX_API_RET SetSearchMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_SCAN_MODE scanMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetSearchMode [" + scanMode + "].");

            WIMAX_API_RET ret = _wmxsdk_SetSearchMode(ref deviceId, scanMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetSearchMode returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetSearchMode returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET GetConnectionMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_CONNECTION_MODE connectionMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetConnectionMode.");

            WIMAX_API_RET ret = _wmxsdk_GetConnectionMode(ref deviceId, ref connectionMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetConnectionMode returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetConnectionMode returned WIMAX_API_RET_SUCCESS.  connectionMode==" + connectionMode + ".");
            }

            return ret;
        }

        public static WIMAX_API_RET SetConnectionMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_CONNECTION_MODE connectionMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetConnectionMode [" + connectionMode + "].");

            WIMAX_API_RET ret = _wmxsdk_SetConnectionMode(ref deviceId, connectionMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetConnectionMode returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetConnectionMode returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET GetRoamingMode(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_ROAMING_MODE roamingMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetRoamingMode.");

            WIMAX_API_RET ret = _wmxsdk_GetRoamingMode(ref deviceId, ref roamingMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetRoamingMode returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetRoamingMode returned WIMAX_API_RET_SUCCESS.  roamingMode==" + roamingMode + ".");
            }

            return ret;
        }

        public static WIMAX_API_RET SetRoamingMode(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_ROAMING_MODE roamingMode)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method SetRoamingMode [" + roamingMode + "].");

            WIMAX_API_RET ret = _wmxsdk_SetRoamingMode(ref deviceId, roamingMode);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: SetRoamingMode returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "SetRoamingMode returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        public static WIMAX_API_RET CmdRestoreBackupProvisioningDatabase(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdRestoreBackupProvisioningDatabase.");

            WIMAX_API_RET ret = _wmxsdk_CmdRestoreBackupProvisioningDatabase(ref deviceId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdRestoreBackupProvisioningDatabase returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdRestoreBackupProvisioningDatabase returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }

        /// <summary>
        /// The profile id goes into the log in decimal before the SDK call.
        /// </summary>
        public static WIMAX_API_RET CmdDeprovisionProfile(ref WIMAX_API_DEVICE_ID deviceId, uint profileId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method CmdDeprovisionProfile [profileId: " + profileId.ToString() + "].");

            WIMAX_API_RET ret = _wmxsdk_CmdDeprovisionProfile(ref deviceId, profileId);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: CmdDeprovisionProfile returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "CmdDeprovisionProfile returned WIMAX_API_RET_SUCCESS.");
            }

            return ret;
        }


        /// <summary>
        /// Collapses two outcomes into false: an SDK error and a successful answer other than
        /// WIMAX_API_DEVICE_ASSOCIATED. Only the error log tells them apart; the return value alone
        /// does not.
        /// </summary>
        public static bool IsConnected(ref WIMAX_API_DEVICE_ID deviceId)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method IsAssociated.");

            // NOT_ASSOCIATED is the value the SDK's ref parameter holds on entry.
            WIMAX_API_ASSOCIATION_STATUS associatedStatus = WIMAX_API_ASSOCIATION_STATUS.WIMAX_API_DEVICE_NOT_ASSOCIATED;

            WIMAX_API_RET ret = _wmxsdk_IsAssociated(ref deviceId, ref associatedStatus);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: IsAssociated returned " + GetErrorString(ret) + ".");
                return false;
            }

            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "IsAssociated returned WIMAX_API_RET_SUCCESS.  associatedStatus==" + associatedStatus + ".");

            if (associatedStatus == WIMAX_API_ASSOCIATION_STATUS.WIMAX_API_DEVICE_ASSOCIATED)
                return true;

            return false;
        }

        /// <summary>
        /// The SDK's return code is discarded, and unlike the other wrappers no Logging.LogEvent
        /// call is made here.
        /// </summary>
        public static void WiMaxApiWriteTrace(string moduleName, WIMAX_API_TRACE_SEVERITIES severity, string fileName, string functionName, int lineNumber, string logMsg)
        {
            try
            {
                _wmxsdk_WiMaxApiWriteTrace(moduleName, severity, fileName, functionName, lineNumber, logMsg);
            }
            catch
            {
                //To avoid crash in case logging gets called before the SDK DLL is available.
            }

            return;
        }

        /// <summary>
        /// networkEvent goes straight to the SDK by ref and comes back without conversion.
        /// </summary>
        public static WIMAX_API_RET GetNetworkEvent(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_NW_EVENT networkEvent)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetNetworkEvent.");

            WIMAX_API_RET ret = _wmxsdk_GetNetworkEvent(ref deviceId, ref networkEvent);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetNetworkEvent returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetNetworkEvent returned WIMAX_API_RET_SUCCESS.  networkEvent==" + networkEvent + ".");
            }

            return ret;
        }

        /// <summary>
        /// lastErrorInd is passed straight through by ref with no INTERNAL conversion; the success
        /// log shows its major and minor host error fields.
        /// </summary>
        public static WIMAX_API_RET GetLastErrorIndication(ref WIMAX_API_DEVICE_ID deviceId, ref WIMAX_API_ERROR_REPORT_EX lastErrorInd)
        {
            Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "Calling SDK method GetLastErrorIndication.");

            WIMAX_API_RET ret = _wmxsdk_GetLastErrorIndication(ref deviceId, ref lastErrorInd);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetLastErrorIndication returned " + GetErrorString(ret) + ".");
            }
            else
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "GetLastErrorIndication returned WIMAX_API_RET_SUCCESS.  hostErrIndiMajor==" + lastErrorInd.hostErrIndiMajor + "; hostErrIndiMinor==" + lastErrorInd.hostErrIndiMinor + ".");
            }

            return ret;
        }

        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Maps each listed code to its own identifier text; any other value, success included,
        /// yields the fixed text ErrorCodeNeedsToBeMappedToString, so the log shows that instead of
        /// the number. Callers here pass it only non-success codes.
        /// </summary>
        internal static string GetErrorString(WIMAX_API_RET wmxAPIRet)
        {
            switch (wmxAPIRet)
            {
                case WIMAX_API_RET.WIMAX_API_RET_ALREADY_CONNECTED:
                    return "WIMAX_API_RET_ALREADY_CONNECTED";
                case WIMAX_API_RET.WIMAX_API_RET_BUFFER_SIZE_TOO_SMALL:
                    return "WIMAX_API_RET_BUFFER_SIZE_TOO_SMALL";
                case WIMAX_API_RET.WIMAX_API_RET_CONNECTION_IN_PROGRESS:
                    return "WIMAX_API_RET_CONNECTION_IN_PROGRESS";
                case WIMAX_API_RET.WIMAX_API_RET_DEVICE_MISSING:
                    return "WIMAX_API_RET_DEVICE_MISSING";
                case WIMAX_API_RET.WIMAX_API_RET_FAILED:
                    return "WIMAX_API_RET_FAILED";
                case WIMAX_API_RET.WIMAX_API_RET_FIRST_COMMON_ERROR:
                    return "WIMAX_API_RET_FIRST_COMMON_ERROR";
                case WIMAX_API_RET.WIMAX_API_RET_INTEL_NO_RF:
                    return "WIMAX_API_RET_INTEL_NO_RF";
                case WIMAX_API_RET.WIMAX_API_RET_INVALID_DEVICE:
                    return "WIMAX_API_RET_INVALID_DEVICE";
                case WIMAX_API_RET.WIMAX_API_RET_INVALID_PARAMETER:
                    return "WIMAX_API_RET_INVALID_PARAMETER";
                case WIMAX_API_RET.WIMAX_API_RET_INVALID_PROFILE:
                    return "WIMAX_API_RET_INVALID_PROFILE";
                case WIMAX_API_RET.WIMAX_API_RET_LAST_COMMON_ERROR:
                    return "WIMAX_API_RET_LAST_COMMON_ERROR";
                case WIMAX_API_RET.WIMAX_API_RET_LINK_NOT_CONNECTED:
                    return "WIMAX_API_RET_LINK_NOT_CONNECTED";
                case WIMAX_API_RET.WIMAX_API_RET_NETWORK_PROHIBITED:
                    return "WIMAX_API_RET_NETWORK_PROHIBITED";
                case WIMAX_API_RET.WIMAX_API_RET_PERMISSON_DENIED:
                    return "WIMAX_API_RET_PERMISSON_DENIED";
                case WIMAX_API_RET.WIMAX_API_RET_ROAMING_NOT_ALLOWED:
                    return "WIMAX_API_RET_ROAMING_NOT_ALLOWED";
                default:
                    return "ErrorCodeNeedsToBeMappedToString";
            }
        }

        // Converts a Unicode byte array to a string, cut at the first null character
        public static string GetStringFromByteArray(byte[] byteArray)
        {
            // A null or empty buffer yields an empty string rather than throwing, so callers
            // always get a non-null string.
            if (byteArray == null || byteArray.Length == 0)
            {
                return "";
            }

            string strString;
            // Encoding.Unicode decodes UTF-16 little-endian, two bytes per character: bytes 41 00
            // 42 00 00 00 decode to "AB" followed by a null character.
            strString = Encoding.Unicode.GetString(byteArray);

            // A buffer with no null character is returned whole, and a null at index 0 yields an
            // empty string.
            if (strString.IndexOf('\0') >= 0)
            {
                return strString.Substring(0, strString.IndexOf('\0'));
            }
            else
            {
                return strString;
            }
        }

        /// <summary>
        /// Always returns success: a failed profile query is logged and the networks are still
        /// converted, each then getting the blank profile from LookupProfile, because
        /// GetSelectProfileList hands back an empty list on failure.
        /// </summary>
        public static WIMAX_API_RET MarshalToNSPList(ref WIMAX_API_DEVICE_ID deviceId, WIMAX_API_NSP_INFO_EX_INTERNAL[] nspInfoInternalArray, uint nspInfoInternalCount, ref List<WIMAX_API_NSP_INFO_EX> nspInfoList)
        {
            nspInfoList = new List<WIMAX_API_NSP_INFO_EX>();

            List<WIMAX_API_PROFILE_INFO> profileInfoList = new List<WIMAX_API_PROFILE_INFO>();
            // log is false so the inner call stays silent; its failure is logged once just below.
            WIMAX_API_RET ret = wmxSDK_Functions.GetSelectProfileList(ref deviceId, ref profileInfoList, false);
            if (ret != WIMAX_API_RET.WIMAX_API_RET_SUCCESS)
            {
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Error, typeof(wmxSDK_Functions), "CU_ERROR: GetSelectProfileList returned " + GetErrorString(ret) + ".");
            }

            // nspInfoInternalCount comes from the caller and bounds the loop over
            // nspInfoInternalArray, so it must not exceed that array's length.
            for (int j = 0; j < nspInfoInternalCount; j++)
            {
                WIMAX_API_NSP_INFO_EX nspInfoEx = new WIMAX_API_NSP_INFO_EX();
                nspInfoEx.linkQuality = nspInfoInternalArray[j].linkQuality;
                nspInfoEx.NSPId = nspInfoInternalArray[j].NSPId;
                nspInfoEx.NSPName = wmxSDK_Functions.GetStringFromByteArray(nspInfoInternalArray[j].NSPName);
                nspInfoEx.networkType = nspInfoInternalArray[j].networkType;
                nspInfoEx.structureSize = nspInfoInternalArray[j].structureSize;
                nspInfoEx.RSSI = nspInfoInternalArray[j].RSSI;
                nspInfoEx.CINR = nspInfoInternalArray[j].CINR;

                // One Info line per network, written before its profile is matched.
                Logging.LogEvent(TraceModule.SDK, TraceLevel.Info, typeof(wmxSDK_Functions), "       NSPName: " + nspInfoEx.NSPName + "; LinkQuality: " + nspInfoEx.linkQuality);

                // LookupProfile sets nspInfoEx.Profile through the ref, and only then is the entry
                // added, so the list holds the matched profile.
                LookupProfile(ref deviceId, profileInfoList, ref nspInfoEx);
                nspInfoList.Add(nspInfoEx);
            }

            return WIMAX_API_RET.WIMAX_API_RET_SUCCESS;
        }

        /// <summary>
        /// Sets a blank profile (id 0, size 0, empty name) first, so a network with no match still
        /// carries an empty profile; then takes the first profile whose id, reduced to its low 24
        /// bits, equals the NSP id.
        /// </summary>
        private static void LookupProfile(ref WIMAX_API_DEVICE_ID deviceId, List<WIMAX_API_PROFILE_INFO> profileList, ref WIMAX_API_NSP_INFO_EX nsp)
        {
            WIMAX_API_PROFILE_INFO profileInfo = new WIMAX_API_PROFILE_INFO();
            profileInfo.profileId = 0;
            profileInfo.structureSize = 0;
            profileInfo.profileName = string.Empty;
            nsp.Profile = profileInfo;

            foreach (WIMAX_API_PROFILE_INFO profile in profileList)
            {

                // Example: profileId 0x0A00002B masks to 0x00002B, so it matches an NSP whose
                // NSPId is 43; the top eight bits never take part in the comparison.
                uint maskedProfileId = profile.profileId & 0x00ffffff;
                if (maskedProfileId == nsp.NSPId)
                {
                    nsp.Profile = profile;
                    // break keeps the first match in list order if several profiles share the same
                    // low 24 bits.
                    break;
                }
            }
        }

        /// <summary>
        /// Six bytes 01 02 0A 0B 10 FF become "01-02-0A-0B-10-FF". The format names exactly six
        /// indexes, so MAC_ADRESS_SIZE and the six format slots have to agree.
        /// </summary>
        private static string GetMACAddressFromByteArray(byte[] macAddress)
        {
            if (macAddress == null || macAddress.Length != wmxSDK_Types.MAC_ADRESS_SIZE)
            {
                return "";
            }

            // X2 pads each byte to two uppercase hex digits; the culture argument does not change
            // hex output.
            return string.Format(CultureInfo.CurrentCulture, "{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", macAddress[0], macAddress[1], macAddress[2], macAddress[3], macAddress[4], macAddress[5]);
        }

        /// <summary>
        /// Same format and rule as GetMACAddressFromByteArray, but checked against BS_ID_SIZE; a
        /// null buffer or any other length gives an empty string.
        /// </summary>
        private static string GetBSIDFromByteArray(byte[] bsIdList)
        {
            if (bsIdList == null || bsIdList.Length != wmxSDK_Types.BS_ID_SIZE)
            {
                return "";
            }

            return string.Format(CultureInfo.CurrentCulture, "{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", bsIdList[0], bsIdList[1], bsIdList[2], bsIdList[3], bsIdList[4], bsIdList[5]);
        }

        #endregion Private Functions
    }
}
