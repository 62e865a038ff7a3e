namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Represents the connection's mode: manual or automatic connection mode
    /// </summary>
    public enum ConnectModeEnum
    {
        /// <summary>
        /// Manual is the first member, so a default-initialized value is Manual.
        /// </summary>
        Manual,
        Automatic
    }
}
