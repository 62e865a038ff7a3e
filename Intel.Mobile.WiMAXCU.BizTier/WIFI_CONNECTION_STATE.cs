namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Values run 0 to 3 in declaration order; reordering changes them.
    /// </summary>
    public enum WIFI_CONNECTION_STATE
    {
        WIFI_NOT_CONNECTED = 0,
        WIFI_CONNECTING,
        WIFI_CONNECTED,
        WIFI_ADHOC_FORMED
    } //end of enum WIFI_CONNECTION_STATE
}//end of namespace Intel.Mobile.WiMAXCU.BizTier
