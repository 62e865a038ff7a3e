/*
 * Collects timer delays and periods as public static fields, in milliseconds as the inline
 * comments show, so code that starts a timer can read its setting from one place. The fields are
 * not readonly: any code can change one at run time, and the new value applies to whatever reads
 * it afterwards.
 */
namespace Intel.Mobile.WiMAXCU.Common
{
	public class TimerSettings
	{
		public static int AdaptersTabPanel_TimeoutTimer_Interval = 30000;
		public static int SettingsTabPanel_TimeoutTimer_Interval = 30000;
		
		public static int NetworkDetailsPanel_UpdateTimeTimer_Interval = 500;
		public static int NetworkDetailsPanel_UpdateNetworkStatsTimer_Interval = 2000;
		public static int APDOEventHandler_PackageInstallCMBTimer_Interval = 1000;
		public static int ConnectionSubDetailUptime_UpdateTimeConnectedTimer_Interval = 1000;

		public static int Timers_PollForSignalChangesTimer_Interval = 10000;
		public static int Timers_PollForIPAddressTimer_Interval = 1500;
		public static int Timers_ComputerIsEnabledForWiMAXPopupTimer_Interval = 3 * 60 * 1000;	// 3 minutes
		public static int Timers_ResetTrayIconVisibilityTimer_Interval = 10000;
        
        public static int SplashScreen_OpacityTimer_Interval = 50;
    
		/// <summary>
		/// The normal and long variants give two different close delays, and the caller chooses
		/// which one applies.
		/// </summary>
		public static int TaskTrayPopupDialog_ClosePopupTimer_NormalInterval = 6000;
		public static int TaskTrayPopupDialog_ClosePopupTimer_LongInterval = 10000;
        public static int TaskTrayPopupDialog_FadePopupInTimer_Interval = 7;
        public static int TaskTrayPopupDialog_FadePopupOutTimer_Interval = 7;

        public static int WiMAXSPPublicMethods_RfOnOffGiveupTimer_Interval = 10000;
        /// <summary>
        /// Each DueTime is the delay before a first tick, and each Period is the gap between later
        /// ticks; a DueTime of 0 means no initial delay.
        /// </summary>
        public static int WiMAXSPPublicMethods_WaitForRadioOffTimer_DueTime = 1500;
        public static int WiMAXSPPublicMethods_WaitForRadioOffTimer_Period = 1000;
        
		public static int AnimatedScanOrConnectImage_Timer_DueTime = 0;
        public static int AnimatedScanOrConnectImageDefault_Timer_Period = 100;
        public static int AnimatedScanOrConnectImageScan_Timer_Period = 235;
        public static int AnimatedScanOrConnectImageConnect_Timer_Period = 425;
        public static int AnimatedScanOrConnectImageStopScan_Timer_Period = 500;
        
		public static int NetworksCache_IpAddressGiveUpTimer_DueTime = 60000; // One minute
        
		public static int ConnectModeHandler_AutoConnectTimer_DueTime = 0;
        public static int ConnectModeHandler_AutoConnectTimer_Period = 5000; // 5 seconds

		public static int ConnectionDetailsStatus_LongOperationTimer_Interval = 20000; // 20 seconds
	
		public static int Dashboard_WaitingForWiMAXAfterResumeTimer_Interval = 10000;	// 10 seconds
    }
}
