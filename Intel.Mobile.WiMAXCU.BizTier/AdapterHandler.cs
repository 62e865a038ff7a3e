using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Process-wide singleton holding the WiMAX adapter as last read from the service publisher,
    /// and switching its radio on and off.
    /// </summary>
    public sealed class AdapterHandler : BizTierBase
    {
        private static AdapterHandler _instance = new AdapterHandler();
        // Radio off until the first RefreshData reads the adapter.
        private static WiMAXAdapter _adapter = new WiMAXAdapter();

        public static AdapterHandler Singleton
        {
            get { return _instance; }
        }

        public static WiMAXAdapter TheAdapter
        {
            get { return _adapter; }
        }

        /// <summary>
        /// Reads the adapter again; on success the UI is told that the adapter list changed.
        /// </summary>
        public int RefreshData()
        {
            WiMAXAdapter adapter = new WiMAXAdapter();
            int retVal = _wimaxSP.GetAdapter(ref adapter);
            if (retVal == 0)
            {
                _adapter = adapter;
                Eventing.GenerateUIEvent("WiMAXUI.OnAdapterListChanged", this, new object[0]);
            }
            return retVal;
        }

        /// <summary>
        /// The adapter's radio switches as last read: hardware (available) first, then software
        /// (enabled).
        /// </summary>
        public int GetRadioState(ref bool bHwRadioState, ref bool bSwRadioState)
        {
            bHwRadioState = _adapter.HardwareRadioOn;
            bSwRadioState = _adapter.SoftwareRadioOn;
            return 0;
        }

        /// <summary>
        /// Starts switching the radio; the result comes back through the radio events.
        /// </summary>
        public int SetRadioState(bool bRadioOn)
        {
            int retVal = _wimaxSP.SetRadioState(bRadioOn);
            if (retVal != 0)
            {
                ApplicationState.Singleton.UnblockAfterErrorOccurs(ApplicationStateConsts.BlockForRadioSwitch);
            }
            return retVal;
        }
    }
}
