namespace Intel.Mobile.WiMAXCU.BizTier
{
	public enum WiFiCoEx_ConnectionState
	{
		WIFI_NOT_CONNECTED = 0x00000000,
		WIFI_STA_CONNECTED = 0x00000001,
		WIFI_CP_CONNECTED = 0x00000002, //CP - Connection point - softAP
		/// <summary>
		/// Values combine as bits: 3 is STA plus CP, and 5 is STA plus HN.
		/// </summary>
		WIFI_STA_CP_CONNECTED = 0x00000003,
		WIFI_HN_CONNECTED=0x00000004,	//HN - Hosted network
		WIFI_STA_HN_CONNECTED=0x00000005
	}
}
