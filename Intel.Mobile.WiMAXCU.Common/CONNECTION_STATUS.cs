namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Whether a network's connection is up.
    /// </summary>
    public enum CONNECTION_STATUS
    {
        CONNECTION_STATUS_DISCONNECTED,
        CONNECTION_STATUS_CONNECTED
    }
}
