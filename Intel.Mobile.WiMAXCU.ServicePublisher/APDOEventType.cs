namespace Intel.Mobile.WiMAXCU.ServicePublisher
{
    /// <summary>
    /// What an OnAPDOPackageUpdate or OnAPDOProvisioningOperation event reports: one value for
    /// each package update state and each provisioning operation that WiMAXSP passes on.
    /// </summary>
    public enum APDOEventType
    {
        APDOEventType_FOTA,
        APDOEventType_SPL,
        APDOEventType_TIMEZONE,
        APDOEventType_DEFER,
        APDOEventType_IDLE,
        APDOEventType_OPERATORDATA,
        APDOEventType_FIRMWAREUPDATED,
        APDOEventType_DOWNLOADING,
        APDOEventType_READY,
        APDOEventType_CMDREJECTED,
        APDOEventType_NEW,
        APDOEventType_NEW_RENEW,
        APDOEventType_RENEW_DM_SUBSC,
        APDOEventType_RENEW_DM_PROV,
        APDOEventType_RENEW,
        APDOEventType_DM_SUBSC,
        APDOEventType_DM_PROV,
        APDOEventType_UPDATE,
        APDOEventType_NONE,
        APDOEventType_CONTACT
    }
}
