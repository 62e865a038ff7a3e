namespace Intel.Mobile.WiMAXCU.ServicePublisher
{
    /// <summary>
    /// The result codes of the WiMAXSP methods. Success is 0, which the business tier tests for.
    /// The error codes follow the order of LookupErrorCode and LookupConnectErrorCode from 0xA001,
    /// so a failed SDK call (OperationFailed) is 0xA005 (40965), which ProfileHandler accepts from
    /// GetPreferredProfiles.
    /// </summary>
    public enum ServicePublisherErrorCode
    {
        ServicePublisherErrorCode_Success = 0,
        ServicePublisherErrorCode_DMError = 0xA001,
        ServicePublisherErrorCode_InvalidArgument,
        ServicePublisherErrorCode_UserDisconnect,
        ServicePublisherErrorCode_OperationTimedOut,
        ServicePublisherErrorCode_OperationFailed,
        ServicePublisherErrorCode_ObjectAlreadyExists,
        ServicePublisherErrorCode_IOError,
        ServicePublisherErrorCode_InvalidState,
        ServicePublisherErrorCode_InvalidSize,
        ServicePublisherErrorCode_UserConnect,
        ServicePublisherErrorCode_NotOpen,
        ServicePublisherErrorCode_NoSDKMemory,
        ServicePublisherErrorCode_NoDeviceMemory,
        ServicePublisherErrorCode_NoRoaming,
        ServicePublisherErrorCode_UnknownError,
        ServicePublisherErrorCode_UnexpectedError,
        ServicePublisherErrorCode_WiMAXConnectFail,
        ServicePublisherErrorCode_WiMAXDMError,
        ServicePublisherErrorCode_WiMAXNetworkDisconnect,
        ServicePublisherErrorCode_WiMAXRFTurnedOff,
        ServicePublisherErrorCode_WiMAXUnknown,
        ServicePublisherErrorCode_WiMAXUserDisconnect,
        ServicePublisherErrorCode_WiMAXConnectTimeout
    }
}
