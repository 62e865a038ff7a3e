/*
 * Defines the int-backed codes exchanged with the native WiMAX API: reasons attached to connection
 * status, trace severity levels, and read-write privilege update events. An explicit int
 * underlying type keeps each value the width of a native int when marshaled.
 */
namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    public enum WIMAX_API_STATUS_REASON : int
    {
        WIMAX_API_STATUS_REASON_Normal = 0,
        /// <summary>
        /// Members after Normal take implicit consecutive values, so Fail_to_connect_to_NW is 1 and
        /// GeneralError is 15; inserting or reordering a member shifts every later value.
        /// </summary>
        WIMAX_API_STATUS_REASON_Fail_to_connect_to_NW,
        WIMAX_API_STATUS_REASON_Fail_to_connect_Ranging,
        WIMAX_API_STATUS_REASON_Fail_to_connect_SBC,
        WIMAX_API_STATUS_REASON_Fail_to_connect_EAP_AUTH_Device,
        WIMAX_API_STATUS_REASON_Fail_to_connect_EAP_AUTH_user,
        WIMAX_API_STATUS_REASON_Fail_to_connect_3_Way_Handshake,
        WIMAX_API_STATUS_REASON_Fail_to_connect_REG,
        WIMAX_API_STATUS_REASON_Fail_to_connect_datapath,
        WIMAX_API_REASON_DMError,
        WIMAX_API_REASON_NetworkDisconnect,
        WIMAX_API_REASON_RFTurnedOff,
        WIMAX_API_REASON_Unknown,
        WIMAX_API_REASON_UserDisconnect,
        WIMAX_API_REASON_ConnectTimeout,
        WIMAX_API_REASON_GeneralError
    };

    public enum WIMAX_API_TRACE_SEVERITIES : int
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        TRACE_SEVERITIES_ERROR = 1,
        TRACE_SEVERITIES_WARNING = 2,
        TRACE_SEVERITIES_INFO = 3,
        TRACE_SEVERITIES_DEBUG = 4,
    };

    public enum WMX_PERMISSION_UPDATE_EVENT : int
    {
        WIMAX_API_PRIVILEGE_READ_WRITE_TAKEN = 1,       // another SDK owns the Read-Write privilege
        WIMAX_API_PRIVILEGE_READ_WRITE_AVAILABLE = 2,   // Read-Write privilege was released and is now available
    };
}
