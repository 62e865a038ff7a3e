namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    public enum WIMAX_API_ROAMING_STATUS
    {
        WIMAX_API_HOME = 0, // The device is currently in its home network		
        /// <summary>
        /// Values count up from HOME: PARTNER is 1, ROAMING_PARTNER 2, UNKNOWN 3.
        /// </summary>
        WIMAX_API_PARTNER, // The device is currently in the home network partner
        WIMAX_API_ROAMING_PARTNER, // The device is currently in a roaming partner network
        /// <summary>
        /// Used when the roaming state cannot be determined.
        /// </summary>
        WIMAX_API_UNKNOWN
    }

}
