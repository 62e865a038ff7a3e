namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Device-wide resets. Connect and scan modes are kept by ConnectModeHandler and
    /// ScanModeHandler.
    /// </summary>
    public sealed class MiscHandler : BizTierBase
    {
        private static MiscHandler _instance = new MiscHandler();

        public static MiscHandler Singleton
        {
            get { return _instance; }
        }

        public int ResetToFactorySettings()
        {
            return _wimaxSP.ResetToFactorySettings();
        }

        public int ResetWiMAXDevice()
        {
            return _wimaxSP.ResetWiMAXDevice();
        }
    }
}
