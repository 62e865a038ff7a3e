namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// The operation that an asynchronous error reports on.
    /// </summary>
    public enum OperationThatFailed
    {
        Connect,
        Disconnect,
        RadioOn,
        RadioOff,
        Scan,
        StopScan,
        StopConnect,
        OpenSubscriptionPortal,
        OperationTimedOut
    }
}
