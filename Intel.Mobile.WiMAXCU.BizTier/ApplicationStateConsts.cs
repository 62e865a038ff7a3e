namespace Intel.Mobile.WiMAXCU.BizTier
{
	/// <summary>
	/// This enum indicates which operations are currently blocked to allow a safe atomic operation.
	/// </summary>
    public enum ApplicationStateConsts
    {
        /// <summary>
        /// Members have implicit values from zero in declaration order, so inserting one shifts
        /// every later value.
        /// </summary>
        BlockForConnect,
        BlockForStopConnect,
        BlockForDisconnect,
        BlockForBackgroundScan,
        BlockForManualWideScan,
        BlockForManualPreferredScan,
		BlockForRadioSwitch,
		BlockForStopScan
    }
}
