/*
 * Asks the network handler for the seconds connected, starting from 0 in case the call leaves it
 * unchanged. The count is formatted as unpadded total hours with two-digit minutes and seconds, so
 * 3725 seconds reads 1:02:05 and 90000 seconds reads 25:00:00.
 */
using System;

using Intel.Mobile.WiMAXCU.BizTier;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The time the current connection has lasted, as hours:minutes:seconds.
    /// </summary>
    public static class ConnectionSubDetailUptime
    {
        public static string ConnectedTime
        {
            get { return GetTimeToDisplay(); }
        }

        public static string GetTimeToDisplay()
        {
            int numSecondsConnected = 0;
            NetworkHandler.Singleton.GetConnectionTime(ref numSecondsConnected);
            TimeSpan connectedTime = TimeSpan.FromSeconds(numSecondsConnected);
            return String.Format("{0}:{1:00}:{2:00}", (int)connectedTime.TotalHours, connectedTime.Minutes, connectedTime.Seconds);
        }
    }
}
