namespace Intel.Mobile.WiMAXCU.BizTier
{
	/// <summary>
	/// This enum is used to configure the designated scan mode.
	/// </summary>
	public enum ScanModeEnum
	{
		/// <summary>
		/// Disabled is zero, so a default scan mode has background scanning off.
		/// </summary>
		BackgroundScanningDisabled = 0,
		BackgroundScanningEnabled = 1,
	}
}
