using System;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// The WiMAX adapter as the device reports it: maker, versions, MAC address and radio state.
    /// </summary>
    [Serializable]
    public class WiMAXAdapter
    {
        public string VendorName;
        public string MACAddress;
        public string AsicName;
        public string AsicVersion;
        public string HWName;
        public string HWVersion;
        public string SWName;
        public string SWVersion;
        public string RFName;
        public string RFVersion;
        public bool SoftwareRadioOn;
        public bool HardwareRadioOn;

        /// <summary>
        /// The radio is on only when both the software and the hardware switch are on.
        /// </summary>
        public bool RadioIsOn()
        {
            return SoftwareRadioOn && HardwareRadioOn;
        }
    }
}
