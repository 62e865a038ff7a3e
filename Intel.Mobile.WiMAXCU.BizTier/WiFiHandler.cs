using System.Net.NetworkInformation;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Process-wide singleton reporting the WiFi radio of this machine from its network
    /// interfaces.
    /// </summary>
    public sealed class WiFiHandler
    {
        private static WiFiHandler _instance = new WiFiHandler();

        public static WiFiHandler Singleton
        {
            get { return _instance; }
        }

        /// <summary>
        /// True when this machine has a WiFi interface.
        /// </summary>
        public bool IsWiFiReady()
        {
            return GetWiFiInterface() != null;
        }

        /// <summary>
        /// The state is unknown (and off) where there is no WiFi interface; otherwise the radio
        /// counts as on while the interface is up.
        /// </summary>
        public int GetRadioState(ref bool bStateKnown, ref bool bRadioOn)
        {
            NetworkInterface wifi = GetWiFiInterface();
            bStateKnown = (wifi != null);
            bRadioOn = (wifi != null && wifi.OperationalStatus == OperationalStatus.Up);
            return 0;
        }

        private static NetworkInterface GetWiFiInterface()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    return ni;
                }
            }
            return null;
        }
    }
}
