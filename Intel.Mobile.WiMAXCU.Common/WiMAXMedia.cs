/*
 * Holds two plain values about the WiMAX device layer: a readiness flag that starts false and an
 * SDK version string that stays null until set. Nothing here checks or refreshes either value.
 */
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.Common
{
    public class WiMAXMedia
    {
        private bool m_bWiMAXIsReady = false;
        public bool WiMAXIsReady
        {
            get
            {
                return m_bWiMAXIsReady;
            }
            set
            {
                m_bWiMAXIsReady = value;
            }
        }

        private string m_sdkVersion;
        public string SDKVersion
        {
            get
            {
                return m_sdkVersion;
            }
            set
            {
                m_sdkVersion = value;
            }
        }
    }
}
