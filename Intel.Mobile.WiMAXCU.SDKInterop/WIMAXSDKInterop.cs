using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.Principal;
using System.Security.AccessControl;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    #region WiMAX SDK API Types Definitions

    /// <summary>
    /// Trace modules
    /// </summary>
    public enum TraceModule
    {
        /// <summary>
        /// None
        /// </summary>
        None,
        /// <summary>
        /// App
        /// </summary>
        App,
        /// <summary>
        /// BizTier
        /// </summary>
        BizTier,
        /// <summary>
        /// Dashboard
        /// </summary>
        Dashboard,
        /// <summary>
        /// Dialogs
        /// </summary>
        Dialogs,
        /// <summary>
        /// SDK
        /// </summary>
        SDK
    }

    /// <summary>
    /// WiMAX API return values
    /// </summary>
    public enum WIMAX_API_RET
    {
        /// <summary>
        /// WIMAX_API_RET_FIRST_COMMON_ERROR
        /// </summary>
        WIMAX_API_RET_FIRST_COMMON_ERROR,
        /// <summary>
        /// WIMAX_API_RET_SUCCESS
        /// </summary>
        WIMAX_API_RET_SUCCESS,
        /// <summary>
        /// WIMAX_API_RET_FAILED
        /// </summary>
        WIMAX_API_RET_FAILED,
        /// <summary>
        /// WIMAX_API_RET_BUFFER_SIZE_TOO_SMALL
        /// </summary>
        WIMAX_API_RET_BUFFER_SIZE_TOO_SMALL,
        /// <summary>
        /// WIMAX_API_RET_PERMISSON_DENIED
        /// </summary>
        WIMAX_API_RET_PERMISSON_DENIED,
        /// <summary>
        /// WIMAX_API_RET_INVALID_DEVICE
        /// </summary>
        WIMAX_API_RET_INVALID_DEVICE,
        /// <summary>
        /// WIMAX_API_RET_INVALID_PARAMETER
        /// </summary>
        WIMAX_API_RET_INVALID_PARAMETER,
        /// <summary>
        /// WIMAX_API_RET_ALREADY_CONNECTED
        /// </summary>
        WIMAX_API_RET_ALREADY_CONNECTED,
        /// <summary>
        /// WIMAX_API_RET_LINK_NOT_CONNECTED
        /// </summary>
        WIMAX_API_RET_LINK_NOT_CONNECTED,
        /// <summary>
        /// WIMAX_API_RET_NETWORK_PROHIBITED
        /// </summary>
        WIMAX_API_RET_NETWORK_PROHIBITED,
        /// <summary>
        /// WIMAX_API_RET_DEVICE_MISSING
        /// </summary>
        WIMAX_API_RET_DEVICE_MISSING,
        /// <summary>
        /// WIMAX_API_RET_INVALID_PROFILE
        /// </summary>
        WIMAX_API_RET_INVALID_PROFILE,
        /// <summary>
        /// WIMAX_API_RET_ROAMING_NOT_ALLOWED
        /// </summary>
        WIMAX_API_RET_ROAMING_NOT_ALLOWED,
        /// <summary>
        /// WIMAX_API_RET_CONNECTION_IN_PROGRESS
        /// </summary>
        WIMAX_API_RET_CONNECTION_IN_PROGRESS,
        /// <summary>
        /// WIMAX_API_RET_LAST_COMMON_ERROR
        /// </summary>
        WIMAX_API_RET_LAST_COMMON_ERROR,
        /// <summary>
        /// WIMAX_API_RET_INTEL_NO_RF
        /// </summary>
        WIMAX_API_RET_INTEL_NO_RF,
        /// <summary>
        /// WIMAX_API_RET_DM_ERROR
        /// </summary>
        WIMAX_API_RET_DM_ERROR,
        /// <summary>
        /// WIMAX_API_RET_USER_DISCONNECT
        /// </summary>
        WIMAX_API_RET_USER_DISCONNECT,
        /// <summary>
        /// WIMAX_API_RET_TIMEOUT
        /// </summary>
        WIMAX_API_RET_TIMEOUT,
        /// <summary>
        /// WIMAX_API_RET_DUPLICATE
        /// </summary>
        WIMAX_API_RET_DUPLICATE,
        /// <summary>
        /// WIMAX_API_RET_IO_ERROR
        /// </summary>
        WIMAX_API_RET_IO_ERROR,
        /// <summary>
        /// WIMAX_API_RET_INVALID_STATE
        /// </summary>
        WIMAX_API_RET_INVALID_STATE,
        /// <summary>
        /// WIMAX_API_RET_USER_CONNECT
        /// </summary>
        WIMAX_API_RET_USER_CONNECT,
        /// <summary>
        /// WIMAX_API_RET_NOT_OPEN
        /// </summary>
        WIMAX_API_RET_NOT_OPEN,
        /// <summary>
        /// WIMAX_API_RET_NO_SDK_MEMORY
        /// </summary>
        WIMAX_API_RET_NO_SDK_MEMORY,
        /// <summary>
        /// WIMAX_API_RET_NO_DEVICE_MEMORY
        /// </summary>
        WIMAX_API_RET_NO_DEVICE_MEMORY
    };

    /// <summary>
    /// WiMax API Device Type
    /// </summary>
    public enum WIMAX_API_DEVICE_TYPE
    {
        /// <summary>
        /// WIMAX_API_DEV_TYPE_WIMAX
        /// </summary>
        WIMAX_API_DEV_TYPE_WIMAX
    }

    /// <summary>
    /// WiMAX API RF State
    /// </summary>
    public enum WIMAX_API_RF_STATE
    {
        /// <summary>
        /// WIMAX_API_RF_ON
        /// </summary>
        WIMAX_API_RF_ON,
        /// <summary>
        /// WIMAX_API_RF_OFF
        /// </summary>
        WIMAX_API_RF_OFF
    }

    /// <summary>
    /// WiMAX API Connection Modes
    /// </summary>
    public enum WIMAX_API_CONNECTION_MODE
    {
        /// <summary>
        /// WIMAX_API_CONNECTION_SEMI_MANUAL_SCAN_MANUAL_CONNECT
        /// </summary>
        WIMAX_API_CONNECTION_SEMI_MANUAL_SCAN_MANUAL_CONNECT,
        /// <summary>
        /// WIMAX_API_CONNECTION_SEMI_MANUAL_SCAN_AUTO_CONNECT
        /// </summary>
        WIMAX_API_CONNECTION_SEMI_MANUAL_SCAN_AUTO_CONNECT,
        /// <summary>
        /// WIMAX_API_CONNECTION_AUTO_SCAN_MANUAL_CONNECT
        /// </summary>
        WIMAX_API_CONNECTION_AUTO_SCAN_MANUAL_CONNECT,
        /// <summary>
        /// WIMAX_API_CONNECTION_AUTO_SCAN_AUTO_CONNECT
        /// </summary>
        WIMAX_API_CONNECTION_AUTO_SCAN_AUTO_CONNECT,
        /// <summary>
        /// WIMAX_API_CONNECTION_MANUAL_SCAN_MANUAL_CONNECT
        /// </summary>
        WIMAX_API_CONNECTION_MANUAL_SCAN_MANUAL_CONNECT
    }

    /// <summary>
    /// WiMAX API Search Modes
    /// </summary>
    public enum WIMAX_API_SCAN_MODE
    {        
        /// <summary>
        /// SCAN_MODE_BACKGROUND_SEARCH_DISABLED
        /// </summary>
        SCAN_MODE_BACKGROUND_SEARCH_DISABLED = 1,
        /// <summary>
        /// SCAN_MODE_BACKGROUND_SEARCH_ENABLED
        /// </summary>
        SCAN_MODE_BACKGROUND_SEARCH_ENABLED
    }

    /// <summary>
    /// WiMAX API Roaming Modes
    /// </summary>
    public enum WIMAX_API_ROAMING_MODE
    {
        /// <summary>
        /// WIMAX_API_ROAMING_ENABLED
        /// </summary>
        WIMAX_API_ROAMING_ENABLED,
        /// <summary>
        /// WIMAX_API_ROAMING_DISABLED
        /// </summary>
        WIMAX_API_ROAMING_DISABLED
    }

    /// <summary>
    /// WiMAX API Coexistence Modes
    /// </summary>
    public enum WIMAX_API_COEXISTENCE_MODE
    {
        /// <summary>
        /// MODE_XOR
        /// </summary>
        MODE_XOR,
        /// <summary>
        /// MODE_CM
        /// </summary>
        MODE_CM
    }

    /// <summary>
    /// WiMAX API Lock Status
    /// </summary>
    public enum WIMAX_API_LOCK_STATUS
    {
        /// <summary>
        /// WIMAX_API_DEVICE_LOCKED
        /// </summary>
        WIMAX_API_DEVICE_LOCKED,
        /// <summary>
        /// WIMAX_API_DEVICE_UNLOCKED
        /// </summary>
        WIMAX_API_DEVICE_UNLOCKED
    }

    /// <summary>
    /// WiMAX API Association Status
    /// </summary>
    public enum WIMAX_API_ASSOCIATION_STATUS
    {
        /// <summary>
        /// WIMAX_API_DEVICE_ASSOCIATED
        /// </summary>
        WIMAX_API_DEVICE_ASSOCIATED,
        /// <summary>
        /// WIMAX_API_DEVICE_NOT_ASSOCIATED
        /// </summary>
        WIMAX_API_DEVICE_NOT_ASSOCIATED
    }

    /// <summary>
    /// WiMAX API device presence
    /// </summary>
    public enum WIMAX_API_DEVICE_PRESENCE
    {
        /// <summary>
        /// WIMAX_API_CARD_REMOVAL
        /// </summary>
        WIMAX_API_CARD_REMOVAL,
        /// <summary>
        /// WIMAX_API_CARD_INSERTION
        /// </summary>
        WIMAX_API_CARD_INSERTION
    }

    /// <summary>
    /// WiMAX API privilege settting
    /// </summary>
    public enum WIMAX_API_PRIVILEGE
    {
        /// <summary>
        /// WIMAX_API_PRIVILEGE_READ_WRITE
        /// </summary>
        WIMAX_API_PRIVILEGE_READ_WRITE,
        /// <summary>
        /// WIMAX_API_PRIVILEGE_READ_ONLY
        /// </summary>
        WIMAX_API_PRIVILEGE_READ_ONLY
    }

    /// <summary>
    /// WiMAX API Device Status
    /// </summary>
    public enum WIMAX_API_DEVICE_STATUS
    {
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_UnInitialized
        /// </summary>
        WIMAX_API_DEVICE_STATUS_UnInitialized,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW
        /// </summary>
        WIMAX_API_DEVICE_STATUS_RF_OFF_HW_SW,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_RF_OFF_HW
        /// </summary>
        WIMAX_API_DEVICE_STATUS_RF_OFF_HW,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_RF_OFF_SW
        /// </summary>
        WIMAX_API_DEVICE_STATUS_RF_OFF_SW,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_Ready
        /// </summary>
        WIMAX_API_DEVICE_STATUS_Ready,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_Scanning
        /// </summary>
        WIMAX_API_DEVICE_STATUS_Scanning,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_Connecting
        /// </summary>
        WIMAX_API_DEVICE_STATUS_Connecting,
        /// <summary>
        /// WIMAX_API_DEVICE_STATUS_Data_Connected
        /// </summary>
        WIMAX_API_DEVICE_STATUS_Data_Connected,
    }

    /// <summary>
    /// WiMAX API Connection Progress Status
    /// </summary>
    public enum WIMAX_API_CONNECTION_PROGRESS_INFO
    {
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_Ranging
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_Ranging,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_SBC
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_SBC,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_EAP_authentication_Device
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_EAP_authentication_Device,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_EAP_authentication_User
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_EAP_authentication_User,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_3_way_handshake
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_3_way_handshake,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_Registration
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_Registration,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_De_registration
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_De_registration,
        /// <summary>
        /// WIMAX_API_DEVICE_CONNECTION_PROGRESS_Registered
        /// </summary>
        WIMAX_API_DEVICE_CONNECTION_PROGRESS_Registered,
        /// <summary>
        /// WIMAX_API_STATUS_Unknown
        /// </summary>
        WIMAX_API_STATUS_Unknown,
    }

    /// <summary>
    /// WiMAX API Network Connection Response
    /// </summary>
    public enum WIMAX_API_NETWORK_CONNECTION_RESP
    {
        /// <summary>
        /// WIMAX_API_CONNECTION_SUCCESS
        /// </summary>
        WIMAX_API_CONNECTION_SUCCESS,
        /// <summary>
        /// WIMAX_API_CONNECTION_FAILURE
        /// </summary>
        WIMAX_API_CONNECTION_FAILURE
    }

    /// <summary>
    /// WiMAX API Network Status
    /// </summary>
    public enum WIMAX_API_NETWORK_TYPE
    {
        /// <summary>
        /// WIMAX_API_HOME
        /// </summary>
        WIMAX_API_HOME,
        /// <summary>
        /// WIMAX_API_PARTNER
        /// </summary>
        WIMAX_API_PARTNER,
        /// <summary>
        /// WIMAX_API_ROAMING_PARTNER
        /// </summary>
        WIMAX_API_ROAMING_PARTNER,
        /// <summary>
        /// WIMAX_API_UNKNOWN
        /// </summary>
        WIMAX_API_UNKNOWN
    }

    /// <summary>
    /// WiMAX API NW Event
    /// </summary>
    public enum WIMAX_API_NW_EVENT
    {
        /// <summary>
        /// WIMAX_API_NW_EVENT_NOT_APPLICABLE
        /// </summary>
        WIMAX_API_NW_EVENT_NOT_APPLICABLE = 1,
        /// <summary>
        /// WIMAX_API_NW_EVENT_REJECTED
        /// </summary>
        WIMAX_API_NW_EVENT_REJECTED,
    }

    /// <summary>
    /// WiMAX API NW Security Status
    /// </summary>
    public enum WIMAX_API_NW_SECURITY_STATUS
    {
        /// <summary>
        /// NW_SECURITY_DISABLED
        /// </summary>
        NW_SECURITY_DISABLED = 1,
        /// <summary>
        /// NW_SECURITY_ENABLED
        /// </summary>
        NW_SECURITY_ENABLED,
        /// <summary>
        /// NW_SECURITY_NOT_APPLICABLE
        /// </summary>
        NW_SECURITY_NOT_APPLICABLE,
    }

    /// <summary>
    /// WiMAX API Service Flows Security Status
    /// </summary>
    public enum WIMAX_API_SERVICE_FLOWS_SECURITY_STATUS
    {
        /// <summary>
        /// SERVICE_FLOWS_ENCRYPTION_DISABLED
        /// </summary>
        SERVICE_FLOWS_ENCRYPTION_DISABLED = 1,
        /// <summary>
        /// SERVICE_FLOWS_ENCRYPTION_ENABLED
        /// </summary>
        SERVICE_FLOWS_ENCRYPTION_ENABLED,
        /// <summary>
        /// SERVICE_FLOWS_NOT_APPLICABLE
        /// </summary>
        SERVICE_FLOWS_NOT_APPLICABLE
    }

    /// <summary>
    /// WiMAX API Realm Verification Status
    /// </summary>
    public enum WIMAX_API_REALM_VERIFICATION_STATUS
    {
        /// <summary>
        /// REALM_MATCH
        /// </summary>
        REALM_MATCH = 1,
        /// <summary>
        /// REALM_MISMATCH
        /// </summary>
        REALM_MISMATCH,
        /// <summary>
        /// REALM_LESS
        /// </summary>
        REALM_LESS,
        /// <summary>
        /// REALM_VERIFICATION_DISABLED
        /// </summary>
        REALM_VERIFICATION_DISABLED,
        /// <summary>
        /// REALM_VERIFICATION_NOT_APPLICABLE
        /// </summary>
        REALM_VERIFICATION_NOT_APPLICABLE
    }

    /// <summary>
    /// WiMAX API Package Update State
    /// </summary>
    public enum WIMAX_API_PACKAGE_UPDATE_STATE
    {
        /// <summary>
        /// WIMAX_API_PACKAGE_UPDATE_DELAY
        /// </summary>
        WIMAX_API_PACKAGE_UPDATE_DELAY,
        /// <summary>
        /// WIMAX_API_PACKAGE_UPDATE_ACCEPTED
        /// </summary>
        WIMAX_API_PACKAGE_UPDATE_ACCEPTED,
        /// <summary>
        /// WIMAX_API_PACKAGE_UPDATE_DENIED
        /// </summary>
        WIMAX_API_PACKAGE_UPDATE_DENIED
    }

    /// <summary>
    /// WiMAX API Package Update
    /// </summary>
    public enum WIMAX_API_PACK_UPDATE
    {
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_RECEIVED
        /// </summary>
        WIMAX_API_PACK_UPDATE_RECEIVED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_RECEIVED_LOWER_STACK
        /// </summary>
        WIMAX_API_PACK_UPDATE_RECEIVED_LOWER_STACK,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_RECEIVED_FULL_STACK
        /// </summary>
        WIMAX_API_PACK_UPDATE_RECEIVED_FULL_STACK,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_RECEIVED_OMA_DM_CLIENT
        /// </summary>
        WIMAX_API_PACK_UPDATE_RECEIVED_OMA_DM_CLIENT,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_STARTED
        /// </summary>
        WIMAX_API_PACK_UPDATE_STARTED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_COMPLETED
        /// </summary>
        WIMAX_API_PACK_UPDATE_COMPLETED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_FAILED_NETWORK_DISCONNECTED
        /// </summary>
        WIMAX_API_PACK_UPDATE_FAILED_NETWORK_DISCONNECTED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_FAILED_INVALID_PACKAGE
        /// </summary>
        WIMAX_API_PACK_UPDATE_FAILED_INVALID_PACKAGE,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_FAILED_BAD_AUTHENTICATION
        /// </summary>
        WIMAX_API_PACK_UPDATE_FAILED_BAD_AUTHENTICATION,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_FAILED
        /// </summary>
        WIMAX_API_PACK_UPDATE_FAILED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_FOTA_COMPLETE
        /// </summary>
        WIMAX_API_PACK_UPDATE_FOTA_COMPLETE,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_SPL_COMPLETE
        /// </summary>
        WIMAX_API_PACK_UPDATE_SPL_COMPLETE,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_TIMEZONE_CHANGE
        /// </summary>
        WIMAX_API_PACK_UPDATE_TIMEZONE_CHANGE,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_DEFER_COMPLETE
        /// </summary>
        WIMAX_API_PACK_UPDATE_DEFER_COMPLETE,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_IDLE
        /// </summary>
        WIMAX_API_PACK_UPDATE_IDLE,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_OPERATOR_DATA_UPDATED
        /// </summary>
        WIMAX_API_PACK_UPDATE_OPERATOR_DATA_UPDATED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_FIRMWARE_UPDATED
        /// </summary>
        WIMAX_API_PACK_UPDATE_FIRMWARE_UPDATED,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_DOWNLOADING
        /// </summary>
        WIMAX_API_PACK_UPDATE_DOWNLOADING,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_READY
        /// </summary>
        WIMAX_API_PACK_UPDATE_READY,
        /// <summary>
        /// WIMAX_API_PACK_UPDATE_OPERATOR_CMD_REJECTED
        /// </summary>
        WIMAX_API_PACK_UPDATE_OPERATOR_CMD_REJECTED
    }

    /// <summary>
    /// WiMAX API Provisioning Operation
    /// </summary>
    public enum WIMAX_API_PROV_OPERATION
    {
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_STARTED
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_STARTED,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_COMPLETED
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_COMPLETED,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED_NETWORK_DISCONNECT
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED_NETWORK_DISCONNECT,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED_INVALID_PROVISIONING
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED_INVALID_PROVISIONING,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED_BAD_AUTHENTICATION
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_FAILED_BAD_AUTHENTICATION,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_REQUEST_INITIAL_PROVISIONING
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_REQUEST_INITIAL_PROVISIONING,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_REQUEST_ONGOING_PROVISIONING
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_REQUEST_ONGOING_PROVISIONING,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_REQUEST_RESET_PROVISIONING
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_REQUEST_RESET_PROVISIONING,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_CFG_UPDATE_TRIGGER_CONTACT
        /// </summary>
        WIMAX_API_PROV_OPERATION_CFG_UPDATE_TRIGGER_CONTACT,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_NEW
        /// </summary>
        WIMAX_API_PROV_OPERATION_NEW,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_NEW_RENEW
        /// </summary>
        WIMAX_API_PROV_OPERATION_NEW_RENEW,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_RENEW_DM_SUBSC
        /// </summary>
        WIMAX_API_PROV_OPERATION_RENEW_DM_SUBSC,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_RENEW_DM_PROV
        /// </summary>
        WIMAX_API_PROV_OPERATION_RENEW_DM_PROV,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_RENEW
        /// </summary>
        WIMAX_API_PROV_OPERATION_RENEW,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_DM_SUBSC
        /// </summary>
        WIMAX_API_PROV_OPERATION_DM_SUBSC,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_DM_PROV
        /// </summary>
        WIMAX_API_PROV_OPERATION_DM_PROV,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_UPDATE
        /// </summary>
        WIMAX_API_PROV_OPERATION_UPDATE,
        /// <summary>
        /// WIMAX_API_PROV_OPERATION_NONE
        /// </summary>
        WIMAX_API_PROV_OPERATION_NONE,
    }

    /// <summary>
    /// WiMAX API Error Indication Major Codes
    /// </summary>
    public enum WIMAX_API_ERR_INDI_MAJOR
    {
        /// <summary>
        /// WIMAX_API_ERR_MAJOR_SUCCESSFUL
        /// </summary>
        WIMAX_API_ERR_MAJOR_SUCCESSFUL = 0x00000000,
        /// <summary>
        /// WiMAX_API_ERR_MAJOR_GENERIC
        /// </summary>
        WiMAX_API_ERR_MAJOR_GENERIC = 0x00000001,

        /// <summary>
        /// WIMAX_API_ERR_WIMAXSDK_VERSION_FAILURE
        /// </summary>
        WIMAX_API_ERR_WIMAXSDK_VERSION_FAILURE = 0x00000100,
        /// <summary>
        /// WIMAX_API_ERR_WIMAXSDK_DISCONNECT
        /// </summary>
        WIMAX_API_ERR_WIMAXSDK_DISCONNECT = 0x00000101,
        /// <summary>
        /// WIMAX_API_ERR_WIMAXSDK_RESOURCES
        /// </summary>
        WIMAX_API_ERR_WIMAXSDK_RESOURCES = 0x00000102,

        /// <summary>
        /// WIMAX_API_ERR_WIMAXSRVC_INTERNAL
        /// </summary>
        WIMAX_API_ERR_WIMAXSRVC_INTERNAL = 0x00000200,
        /// <summary>
        /// WIMAX_API_ERR_WIMAXSRVC_DRVR_NOT_DETECTED
        /// </summary>
        WIMAX_API_ERR_WIMAXSRVC_DRVR_NOT_DETECTED = 0x00000201,
        /// <summary>
        /// WIMAX_API_ERR_WIMAXSRVC_DRVR_NOT_CONNECTED
        /// </summary>
        WIMAX_API_ERR_WIMAXSRVC_DRVR_NOT_CONNECTED = 0x00000202,
        /// <summary>
        /// WIMAX_API_ERR_WIMAXSRVC_DRVR_DISABLED
        /// </summary>
        WIMAX_API_ERR_WIMAXSRVC_DRVR_DISABLED = 0x00000203,

        /// <summary>
        /// WIMAX_API_ERR_DRVR_NO_DEVICE_DETECTED
        /// </summary>
        WIMAX_API_ERR_DRVR_NO_DEVICE_DETECTED = 0x00000300,
        /// <summary>
        /// WIMAX_API_ERR_DRVR_RUNTIME_ERR
        /// </summary>
        WIMAX_API_ERR_DRVR_RUNTIME_ERR = 0x00000301,
        /// <summary>
        /// WIMAX_API_ERR_DRVR_INIT_DEVICE_FAILURE
        /// </summary>
        WIMAX_API_ERR_DRVR_INIT_DEVICE_FAILURE = 0x00000302,

        /// <summary>
        /// WIMAX_CU_SDK_NOT_INITALIZED
        /// </summary>
        WIMAX_CU_SDK_NOT_INITALIZED = 0x00000900,
        /// <summary>
        /// WIMAX_CU_DEVICE_NOT_READY
        /// </summary>
        WIMAX_CU_DEVICE_NOT_READY = 0x00000901
    }

    /// <summary>
    /// WiMAX API Error Indication Minor Codes
    /// </summary>
    public enum WIMAX_API_ERR_INDI_MINOR
    {
        /// <summary>
        /// WiMAX_API_ERR_MINOR_SUCCESSFUL
        /// </summary>
        WiMAX_API_ERR_MINOR_SUCCESSFUL = 0x00000000,

        /// <summary>
        /// WIMAX_API_ERR_MINOR_VERSION_INCONSISTENT
        /// </summary>
        WIMAX_API_ERR_MINOR_VERSION_INCONSISTENT = 0x00000100,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_TOO_MANY_CONN
        /// </summary>
        WIMAX_API_ERR_MINOR_TOO_MANY_CONN = 0x00000101,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_MEM
        /// </summary>
        WIMAX_API_ERR_MINOR_MEM = 0x00000102,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_IPC
        /// </summary>
        WIMAX_API_ERR_MINOR_IPC = 0x00000103,

        /// <summary>
        /// WIMAX_API_ERR_MINOR_INTERNAL
        /// </summary>
        WIMAX_API_ERR_MINOR_INTERNAL = 0x00000200,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_WIMAX_DB
        /// </summary>
        WIMAX_API_ERR_MINOR_WIMAX_DB = 0x00000201,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_MUTUAL_AUT
        /// </summary>
        WIMAX_API_ERR_MINOR_MUTUAL_AUT = 0x00000202,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_MINIMAL_FW
        /// </summary>
        WIMAX_API_ERR_MINOR_MINIMAL_FW = 0x00000203,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_INIT_WIMAX_DRVRS
        /// </summary>
        WIMAX_API_ERR_MINOR_INIT_WIMAX_DRVRS = 0x00000204,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_SVC_SW_NOT_EQUAL
        /// </summary>
        WIMAX_API_ERR_MINOR_SVC_SW_NOT_EQUAL = 0x00000205,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_DRV_UNINST
        /// </summary>
        WIMAX_API_ERR_MINOR_DRV_UNINST = 0x00000206,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_DRV_STOPPED
        /// </summary>
        WIMAX_API_ERR_MINOR_DRV_STOPPED = 0x00000207,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_INTERNAL_COMM_GW_DRV
        /// </summary>
        WIMAX_API_ERR_MINOR_INTERNAL_COMM_GW_DRV = 0x00000208,

        /// <summary>
        /// WiMAX_API_ERR_MINOR_DISABLED
        /// </summary>
        WiMAX_API_ERR_MINOR_DISABLED = 0x00000300,
        /// <summary>
        /// WiMAX_API_ERR_MINOR_STOPPED
        /// </summary>
        WiMAX_API_ERR_MINOR_STOPPED = 0x00000301,
        /// <summary>
        /// WiMAX_API_ERR_MINOR_DISAPEARED
        /// </summary>
        WiMAX_API_ERR_MINOR_DISAPEARED = 0x00000302,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_RESOURCES
        /// </summary>
        WIMAX_API_ERR_MINOR_RESOURCES = 0x00000303,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_BUS_ERR
        /// </summary>
        WIMAX_API_ERR_MINOR_BUS_ERR = 0x00000304,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_LOAD_FW_FAILED
        /// </summary>
        WIMAX_API_ERR_MINOR_LOAD_FW_FAILED = 0x00000305,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_CHIP_TYPE_MISMATCH
        /// </summary>
        WIMAX_API_ERR_MINOR_CHIP_TYPE_MISMATCH = 0x00000306,
        /// <summary>
        /// WiMAX_API_ERR_MINOR_UNSIGNED_FW
        /// </summary>
        WiMAX_API_ERR_MINOR_UNSIGNED_FW = 0x00000307,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_INVALID_FW
        /// </summary>
        WIMAX_API_ERR_MINOR_INVALID_FW = 0x00000308,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_INIT_BUS_ERR
        /// </summary>
        WIMAX_API_ERR_MINOR_INIT_BUS_ERR = 0x00000309,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_IN_PROCESS
        /// </summary>
        WIMAX_API_ERR_MINOR_IN_PROCESS = 0x0000030a,
        /// <summary>
        /// WIMAX_API_ERR_MINOR_USB11
        /// </summary>
        WIMAX_API_ERR_MINOR_USB11 = 0x0000030b
    }

    /// <summary>
    /// WiMAX API Epanded Error Indication
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_ERROR_REPORT_EX
    {
        /// <summary>
        /// hostErrIndiMajor
        /// </summary>
        public WIMAX_API_ERR_INDI_MAJOR hostErrIndiMajor;
        /// <summary>
        /// hostErrIndiMinor
        /// </summary>
        public WIMAX_API_ERR_INDI_MINOR hostErrIndiMinor;
    }

    /// <summary>
    /// WiMAX API Device ID data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_DEVICE_ID
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public UInt32 structureSize;
        /// <summary>
        /// sdkHandle
        /// </summary>
        public UInt32 sdkHandle;
        /// <summary>
        /// privilege
        /// </summary>
        public WIMAX_API_PRIVILEGE privilege;
        /// <summary>
        /// deviceIndex
        /// </summary>
        public byte deviceIndex;
        /// <summary>
        /// apiVersion
        /// </summary>
        public uint apiVersion;
        /// <summary>
        /// devicePresenceStatus
        /// </summary>
        public bool devicePresenceStatus;
    }

    /// <summary>
    /// WiMAX API Device Version data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_DEVICE_VERSION
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// name
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string name;
        /// <summary>
        /// version
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string version;
    }

    /// <summary>
    /// WiMAX API Device Info data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_DEVICE_INFO
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// hwVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION hwVersion;
        /// <summary>
        /// swVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION swVersion;
        /// <summary>
        /// rfVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION rfVersion;
        /// <summary>
        /// asicVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION asicVersion;
        /// <summary>
        /// macAddress
        /// </summary>
        public string macAddress;
        /// <summary>
        /// vendorName
        /// </summary>
        public string vendorName;
        /// <summary>
        /// vendorSpecificInfoIncl
        /// </summary>
        public bool vendorSpecificInfoIncl;
        /// <summary>
        /// vendorSpecificInfo
        /// </summary>
        public string vendorSpecificInfo;
    }

    /// <summary>
    /// WiMax HW Device Id data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_HW_DEVICE_ID
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// deviceIndex
        /// </summary>
        public byte deviceIndex;
        /// <summary>
        /// deviceName
        /// </summary>
        public string deviceName;
        /// <summary>
        /// deviceType
        /// </summary>
        public WIMAX_API_DEVICE_TYPE deviceType;
    }

    /// <summary>
    /// WiMAX API Link Status Info Ex data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_LINK_STATUS_INFO_EX
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// centerFrequency
        /// </summary>
        public uint centerFrequency;
        /// <summary>
        /// linkQuality
        /// </summary>
        public uint linkQuality;
        /// <summary>
        /// RSSI
        /// </summary>
        public byte RSSI;
        /// <summary>
        /// CINR
        /// </summary>
        public byte CINR;
        /// <summary>
        /// txPWR
        /// </summary>
        public byte txPWR;
        /// <summary>
        /// bsId
        /// </summary>
        public string bsId;
    }

    /// <summary>
    /// WiMAX API Connected NSP Info Ex data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_CONNECTED_NSP_INFO_EX
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// NSPName
        /// </summary>
        public string NSPName;
        /// <summary>
        /// NSPRealm
        /// </summary>
        public string NSPRealm;
        /// <summary>
        /// NSPId
        /// </summary>
        public uint NSPId;
        /// <summary>
        /// activated
        /// </summary>
        public bool activated;
        /// <summary>
        /// linkQuality
        /// </summary>
        public uint linkQuality;
        /// <summary>
        /// RSSI
        /// </summary>
        public byte RSSI;
        /// <summary>
        /// CINR
        /// </summary>
        public byte CINR;
        /// <summary>
        /// networkType
        /// </summary>
        public WIMAX_API_NETWORK_TYPE networkType;
    }

    /// <summary>
    /// WiMAX API NSP Info Ex data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_NSP_INFO_EX
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// linkQuality
        /// </summary>
        public uint linkQuality;
        /// <summary>
        /// NSPName
        /// </summary>
        public string NSPName;
        /// <summary>
        /// NSPId
        /// </summary>
        public uint NSPId;
        /// <summary>
        /// RSSI
        /// </summary>
        public byte RSSI;
        /// <summary>
        /// CINR
        /// </summary>
        public byte CINR;
        /// <summary>
        /// networkType
        /// </summary>
        public WIMAX_API_NETWORK_TYPE networkType;
        /// <summary>
        /// Profile
        /// </summary>
        public WIMAX_API_PROFILE_INFO Profile;
    }

    /// <summary>
    /// WiMAX API Security Info data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_SECURITY_COMPOUND
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// nspId
        /// </summary>
        public uint nspId;
        /// <summary>
        /// nwSecurityEnabled
        /// </summary>
        public bool nwSecurityEnabled;
        /// <summary>
        /// serviceFlowsEncrypted
        /// </summary>
        public bool serviceFlowsEncrypted;
        /// <summary>
        /// realmStatus
        /// </summary>
        public WIMAX_API_REALM_VERIFICATION_STATUS realmStatus;
        /// <summary>
        /// NSPRealm
        /// </summary>
        public string NSPRealm;

    }

    /// <summary>
    /// WiMAX API Contact Info data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_CONTACT_INFO
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// textForURI
        /// </summary>
        public string textForURI;
        /// <summary>
        /// URI
        /// </summary>
        public string URI;
        /// <summary>
        /// contactType
        /// </summary>
        public ushort contactType;
    }

    /// <summary>
    /// WiMax API Connection Stat data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_CONNECTION_STAT
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// totalRxByte
        /// </summary>
        public ulong totalRxByte;
        /// <summary>
        /// totalTxByte
        /// </summary>
        public ulong totalTxByte;
        /// <summary>
        /// totalRxPackets
        /// </summary>
        public ulong totalRxPackets;
        /// <summary>
        /// totalTxPackets
        /// </summary>
        public ulong totalTxPackets;
    }

    /// <summary>
    /// WiMAX API Package Info data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_PACKAGE_INFO
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// filePath
        /// </summary>
        public string filePath;
        /// <summary>
        /// fileName
        /// </summary>
        public string fileName;
        /// <summary>
        /// forceReboot
        /// </summary>
        public bool forceReboot;
        /// <summary>
        /// mandatoryUpdate
        /// </summary>
        public bool mandatoryUpdate;
        /// <summary>
        /// warnUser
        /// </summary>
        public bool warnUser;
    }

    /// <summary>
    /// WiMAX API Profile Info data structure
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_PROFILE_INFO
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// profileId
        /// </summary>
        public uint profileId;
        /// <summary>
        /// profileName
        /// </summary>
        public string profileName;
    }

    /// <summary>
    /// WiMAX API RF Switches Status data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_RF_SWITCHES_STATUS
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// hw_RF_ON
        /// </summary>
        public bool hw_RF_ON;
        /// <summary>
        /// sw_RF_ON
        /// </summary>
        public bool sw_RF_ON;
    }

    /// <summary>
    /// WiMAX API Interface Info data structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_INTERFACE_INFO
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// interfaceName
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string interfaceName;
    }

    /// <summary>
    /// WiMax API Link Status Info Ex data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_LINK_STATUS_INFO_EX_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// centerFrequency
        /// </summary>
        public uint centerFrequency;
        /// <summary>
        /// linkQuality
        /// </summary>
        public uint linkQuality;
        /// <summary>
        /// RSSI
        /// </summary>
        public byte RSSI;
        /// <summary>
        /// CINR
        /// </summary>
        public byte CINR;
        /// <summary>
        /// txPWR
        /// </summary>
        public byte txPWR;
        /// <summary>
        /// bsId
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] bsId;
    }

    /// <summary>
    /// WiMAX API Device Version data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_DEVICE_VERSION_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] name;
        /// <summary>
        /// version
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] version;
    }

    /// <summary>
    /// WiMax API Device Info data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_DEVICE_INFO_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// hwVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION_INTERNAL hwVersion;
        /// <summary>
        /// swVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION_INTERNAL swVersion;
        /// <summary>
        /// rfVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION_INTERNAL rfVersion;
        /// <summary>
        /// asicVersion
        /// </summary>
        public WIMAX_API_DEVICE_VERSION_INTERNAL asicVersion;
        /// <summary>
        /// macAddress
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] macAddress;
        /// <summary>
        /// vendorName
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] vendorName;
        /// <summary>
        /// vendorSpecificInfoIncl
        /// </summary>
        public bool vendorSpecificInfoIncl;
        /// <summary>
        /// vendorSpecificInfo
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] vendorSpecificInfo;
    }

    /// <summary>
    /// WiMax API Hw Device Id data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_HW_DEVICE_ID_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// deviceIndex
        /// </summary>
        public byte deviceIndex;
        /// <summary>
        /// alignmentReserve
        /// </summary>
        public byte alignmentReserve;
        /// <summary>
        /// deviceName
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] deviceName;
        /// <summary>
        /// enumAlighnmentReserve
        /// </summary>
        public short enumAlighnmentReserve;
        /// <summary>
        /// deviceType
        /// </summary>
        public WIMAX_API_DEVICE_TYPE deviceType;
    }

    /// <summary>
    /// WiMAX API Connected NSP Info Ex data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_CONNECTED_NSP_INFO_EX_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// NSPName
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 258)]
        public byte[] NSPName;
        /// <summary>
        /// NSPRealm
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 258)]
        public byte[] NSPRealm;
        /// <summary>
        /// NSPId 
        /// </summary>
        public uint NSPId;
        /// <summary>
        /// activated
        /// </summary>
        public bool activated;
        /// <summary>
        /// linkQuality
        /// </summary>
        public uint linkQuality;
        /// <summary>
        /// RSSI
        /// </summary>
        public byte RSSI;
        /// <summary>
        /// CINR
        /// </summary>
        public byte CINR;
        /// <summary>
        /// networkType
        /// </summary>
        public WIMAX_API_NETWORK_TYPE networkType;
    }

    /// <summary>
    /// WiMAX API NSP Info Ex data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_NSP_INFO_EX_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// linkQuality
        /// </summary>
        public uint linkQuality;
        /// <summary>
        /// NSPName
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 258)]
        public byte[] NSPName;
        /// <summary>
        /// NSPId
        /// </summary>
        public uint NSPId;
        /// <summary>
        /// RSSI
        /// </summary>
        public byte RSSI;
        /// <summary>
        /// CINR
        /// </summary>
        public byte CINR;
        /// <summary>
        /// networkType
        /// </summary>
        public WIMAX_API_NETWORK_TYPE networkType;
    }

    /// <summary>
    /// WiMAX API Security Info data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_SECURITY_COMPOUND_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// nspId
        /// </summary>
        public uint nspId;
        /// <summary>
        /// nwSecurityStatus
        /// </summary>
        public WIMAX_API_NW_SECURITY_STATUS nwSecurityStatus;
        /// <summary>
        /// sfEncryptionStatus
        /// </summary>
        public WIMAX_API_SERVICE_FLOWS_SECURITY_STATUS sfEncryptionStatus;
        /// <summary>
        /// realmStatus
        /// </summary>
        public WIMAX_API_REALM_VERIFICATION_STATUS realmStatus;
        /// <summary>
        /// NSPRealm
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 258)]
        public byte[] NSPRealm;
    }

    /// <summary>
    /// WiMAX API Contact Info data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_CONTACT_INFO_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// textForURI
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] textForURI;
        /// <summary>
        /// URI
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] URI;
        /// <summary>
        /// contactType
        /// </summary>
        public ushort contactType;
    }

    /// <summary>
    /// WiMax API Package Info data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    struct WIMAX_API_PACKAGE_INFO_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// filePath
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] filePath;
        /// <summary>
        /// fileName
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] fileName;
        /// <summary>
        /// forceReboot
        /// </summary>
        public bool forceReboot;
        /// <summary>
        /// mandatoryUpdate
        /// </summary>
        public bool mandatoryUpdate;
        /// <summary>
        /// warnUser
        /// </summary>
        public bool warnUser;
    }

    /// <summary>
    /// WiMAX API profile info data structure for internal use.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_PROFILE_INFO_INTERNAL
    {
        /// <summary>
        /// structureSize
        /// </summary>
        public uint structureSize;
        /// <summary>
        /// profileId
        /// </summary>
        public uint profileId;
        /// <summary>
        /// profileName
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] profileName;
    }

    /// <summary>
    /// WiMAX API package download info data structure.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WIMAX_API_PACK_DOWNLOAD_INFO
    {
        /// <summary>
        /// downloadedBytes
        /// </summary>
        public uint downloadedBytes;
        /// <summary>
        /// totalBytes
        /// </summary>
        public uint totalBytes;
    }
    #endregion

    #region Callback Function Definitions
    /// <summary>
    /// WiMax Coexistence Mode Update Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="coexMode">Co-existence Mode.</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndCoexistenceModeUpdate(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_COEXISTENCE_MODE coexMode
    );

    /// <summary>
    /// WiMax Connect To Network Notification Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="networkConnectionResponse">Network Connection Response</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndConnectToNetwork(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_NETWORK_CONNECTION_RESP networkConnectionResponse);

    /// <summary>
    /// WiMax Connected As Current Preferred Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="enabled">Enabled</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndConnectedAsCurrentPreferred(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        bool enabled);

    /// <summary>
    /// WiMax Control Power Management Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="powerState">Power State</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndControlPowerManagement(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_RF_STATE powerState);

    /// <summary>
    /// WiMax Current Preferred Profile Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="listSize">List Size</param>
    /// <param name="profileList">Profile List</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndCurrentPreferredProfile(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        uint listSize,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
        WIMAX_API_PROFILE_INFO_INTERNAL[] profileList);

    /// <summary>
    /// WiMax Device Insert Remove Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID structure</param>
    /// <param name="cardPresence">Card Presence</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndDeviceInsertRemove(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        bool cardPresence);

    /// <summary>
    /// WiMax Device Status Update Call Back Delegate Definition 
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="deviceStatus">Device Status</param>
    /// <param name="statusReason">Status Reason</param>
    /// <param name="connectionProgressInfo">Connection Status</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndDeviceStatusUpdate(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_DEVICE_STATUS deviceStatus,
        WIMAX_API_STATUS_REASON statusReason,
        WIMAX_API_CONNECTION_PROGRESS_INFO connectionProgressInfo);

    /// <summary>
    /// WiMax Disconnect To Network Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID structure</param>
    /// <param name="networkDisconnectResponse">Network Disconnect Response</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndDisconnectToNetwork(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_NETWORK_CONNECTION_RESP networkDisconnectResponse);

    /// <summary>
    /// WiMax Error Report Extended Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="isPipeReady">Pipe Ready State</param>
    /// <param name="hostErrInd">Error Indication Structure</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndErrorReportEx(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        bool isPipeReady,
        WIMAX_API_ERROR_REPORT_EX hostErrInd);

    /// <summary>
    /// WiMax Fast Reconnect Capability Update Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="enabled">Enabled</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndFastReconnectCapabilityStatusUpdate(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        bool enabled);

    /// <summary>
    /// WiMax Network Notification Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="message">Message</param>
    /// <param name="length">Message Length</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndNetworkNotification(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
        byte[] message,
        uint length);

    /// <summary>
    /// WiMax Network Search Extended Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="pNspList">NSP List (WIMAX_API_NSP_INFO_EX_INTERNAL[listSize]); passed as a pointer,
    /// since Mono cannot marshal an array of non-blittable structs to managed code</param>
    /// <param name="listSize">List Size</param>
    /// <param name="searchProgress">Search Progress</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndNetworkSearchEx(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        IntPtr pNspList,
        uint listSize,
        uint searchProgress);

    /// <summary>
    /// WiMax Net Work SearchWide Scan Ex Call Back Delegate Definition 
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="pNspList">NSP List (WIMAX_API_NSP_INFO_EX_INTERNAL[listSize]); passed as a pointer,
    /// since Mono cannot marshal an array of non-blittable structs to managed code</param>
    /// <param name="listSize">List Size</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndNetworkSearchWideScanEx(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        IntPtr pNspList,
        uint listSize);

    /// <summary>
    /// WiMax Package Download Progress Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="packageDownloadInfo">Package Download Info</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndPackageDownloadProgress(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        ref WIMAX_API_PACK_DOWNLOAD_INFO packageDownloadInfo);

    /// <summary>
    /// WiMax Package Update Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="packageUpdate">Package Update</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndPackageUpdate(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_PACK_UPDATE packageUpdate);

    /// <summary>
    /// WiMax Permission Update Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="updateEvent">Permission Update Event</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndPermissionsUpdate(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WMX_PERMISSION_UPDATE_EVENT updateEvent);

    /// <summary>
    /// WiMax Provisioning Operation Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="provisoningOperation">Provisioning Operation</param>
    /// <param name="contactType">Contact Type</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndProvisioningOperation(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_PROV_OPERATION provisoningOperation,
        ushort contactType);

    /// <summary>
    /// WiMax Search Mode Update Call Back Delegate Definition
    /// </summary>
    /// <param name="pDeviceId">Device ID Structure</param>
    /// <param name="scanMode">Scan Mode</param>
    [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
    public delegate void IndSearchModeUpdate(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        WIMAX_API_SCAN_MODE scanMode);


    #endregion
}
