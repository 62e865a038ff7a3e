using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.UI.DisplayWiMAX
{
    /// <summary>
    /// This class provides certain UI related display services.
    /// </summary>
    public class WiMAXDisplayService : IDisposable   
    {
        // These items will get initialized per current DPI
        private static int AvailableNetworksCol1Width = 0;
        private static int AvailableNetworksCol2Width = 0;
        private static int AvailableNetworksCol3Width = 0;

        // This singleton is the only instance of this class
        private static WiMAXDisplayService _instance = null;

        private bool _bIsDisposed;

        #region Statically initialized things


        // Icons
        private static System.Drawing.Bitmap _bmpIconConnectedWimax = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_connected_wimax.png"));
        /// <summary>
        /// Each bitmap is loaded from an embedded resource and scaled once, when the type
        /// initializes; a missing resource throws at that point. The getters hand out these shared
        /// instances, so disposing or drawing on one affects every later caller.
        /// </summary>
        private static System.Drawing.Bitmap _bmpIconSmallWimax = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_wimax.png"));
        private static System.Drawing.Bitmap _bmpIconSmallWimaxDN = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_wimax_dn.png"));
        private static System.Drawing.Bitmap _bmpIconSmallWimaxRoll = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_wimax_roll.png"));
        private static System.Drawing.Bitmap _bmpIconSecurity = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_security.png"));
        private static System.Drawing.Bitmap _bmpIconWarning = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_warning.png"));
        private static System.Drawing.Bitmap _bmpIconSmallUnactivated = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_unactivated.png"));
        private static System.Drawing.Bitmap _bmpIconSmallHome = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_home.png"));
        private static System.Drawing.Bitmap _bmpIconSmallRoaming = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_roaming.png"));

		private static System.Drawing.Bitmap _bmpIconLargeSignal0 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_l_signal_0.png"));
		private static System.Drawing.Bitmap _bmpIconLargeSignal1 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_l_signal_1.png"));
		private static System.Drawing.Bitmap _bmpIconLargeSignal2 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_l_signal_2.png"));
		private static System.Drawing.Bitmap _bmpIconLargeSignal3 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_l_signal_3.png"));
		private static System.Drawing.Bitmap _bmpIconLargeSignal4 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_l_signal_4.png"));
		private static System.Drawing.Bitmap _bmpIconLargeSignal5 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_l_signal_5.png"));

        private static System.Drawing.Bitmap _bmpIconSmallSignal0 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_signal_0.png"));
        private static System.Drawing.Bitmap _bmpIconSmallSignal1 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_signal_1.png"));
        private static System.Drawing.Bitmap _bmpIconSmallSignal2 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_signal_2.png"));
        private static System.Drawing.Bitmap _bmpIconSmallSignal3 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_signal_3.png"));
        private static System.Drawing.Bitmap _bmpIconSmallSignal4 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_signal_4.png"));
        private static System.Drawing.Bitmap _bmpIconSmallSignal5 = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_signal_5.png"));
        private static System.Drawing.Bitmap _bmpChkmark = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_chkmark.png"));

        private static System.Drawing.Bitmap _bmpIconError = ScalingUtils.ScaleBitmap(new System.Drawing.Bitmap(typeof(WiMAXDisplayService), "Resources.Icons.icon_s_error.png"));

        // Strings
        private static string _strType = DisplayServiceStringHelper.GetString("Type");
        /// <summary>
        /// Strings are looked up once, at type initialization, and the same instances are reused
        /// for every message.
        /// </summary>
        private static string _strNetworkName = DisplayServiceStringHelper.GetString("NetworkName");
        private static string _strSignal = DisplayServiceStringHelper.GetString("Signal");

        private static string _strBalloonMsgConnectedTo = DisplayServiceStringHelper.GetString("BalloonMsg_ConnectedTo");
        private static string _strBalloonMsgConnectedToNamedNetwork = DisplayServiceStringHelper.GetString("BalloonMsg_ConnectedToNamedNetwork");
        private static string _strUnableToAcquireIPAddress = DisplayServiceStringHelper.GetString("UnableToAcquireIPAddress");
        private static string _strBalloonMsgDisconnected = DisplayServiceStringHelper.GetString("BalloonMsg_Disconnected");
        private static string _strBalloonMsgDisconnectedRealmMismatch = DisplayServiceStringHelper.GetString("BalloonMsg_DisconnectedRealmMismatch");
        private static string _strBalloonMsgDisconnectedNWRejection = DisplayServiceStringHelper.GetString("BalloonMsg_DisconnectedNWRejection");
        private static string _strBalloonMsgDisconnectedNWRejectionReauthentication = DisplayServiceStringHelper.GetString("BalloonMsg_DisconnectedNWRejectionReauthentication");

        private static string _strUnknownNetworkName = DisplayServiceStringHelper.GetString("UnknownNetworkName");
        private static string _strUnidentifiedNetworkName = DisplayServiceStringHelper.GetString("UnidentifiedNetworkName");
		private static string _strAcquiring = DisplayServiceStringHelper.GetString("Acquiring");
        private static string _strNoConnectivity = DisplayServiceStringHelper.GetString("NoConnectivity");
        private static string _strLimitedConnectivity = DisplayServiceStringHelper.GetString("LimitedConnectivity");
        
        private static string _strConnectedTaskTrayTooltip = DisplayServiceStringHelper.GetString("ConnectedTaskTrayTooltip");
        private static string _strAcquiringIPAddressTaskTrayTooltip = DisplayServiceStringHelper.GetString("AcquiringIPAddressTaskTrayTooltip");
        private static string _strInvalidIPAddressTaskTrayTooltip = DisplayServiceStringHelper.GetString("InvalidIPAddressTaskTrayTooltip");

        private static string _strNetworkNameColon = DisplayServiceStringHelper.GetString("NetworkNameColon");
        private static string _strSignalColon = DisplayServiceStringHelper.GetString("SignalColon");
        private static string _strSignalValue = DisplayServiceStringHelper.GetString("SignalValue");
        private static string _strSecurityColon = DisplayServiceStringHelper.GetString("SecurityColon");
        private static string _strCustomerSupportColon = DisplayServiceStringHelper.GetString("CustomerSupportColon");
        private static string _strEnabled = DisplayServiceStringHelper.GetString("Enabled");
        private static string _strIPAddressColon = DisplayServiceStringHelper.GetString("IPAddressColon");
        private static string _strEncryptionEnabledColon = DisplayServiceStringHelper.GetString("EncryptionEnabledColon");
        private static string _strNetworkAuthenticatedColon = DisplayServiceStringHelper.GetString("NetworkAuthenticatedColon");
        
        private static string _strHomeTooltip = DisplayServiceStringHelper.GetString("HomeTooltip");
        private static string _strPreferredTooltip = DisplayServiceStringHelper.GetString("PreferredTooltip");

        private static string _strNone = DisplayServiceStringHelper.GetString("None");
        private static string _strPoor = DisplayServiceStringHelper.GetString("Poor");
        private static string _strFair = DisplayServiceStringHelper.GetString("Fair");
        private static string _strGood = DisplayServiceStringHelper.GetString("Good");
        private static string _strVeryGood = DisplayServiceStringHelper.GetString("Very Good");
        private static string _strExcellent = DisplayServiceStringHelper.GetString("Excellent");

        private static string _strXMbps = DisplayServiceStringHelper.GetString("XMbps");
        private static string _strXKbps = DisplayServiceStringHelper.GetString("XKbps");

        private static string _strXKHz = DisplayServiceStringHelper.GetString("XKHz");
        private static string _strXMHz = DisplayServiceStringHelper.GetString("XMHz");
        private static string _strXGHz = DisplayServiceStringHelper.GetString("XGHz");

        private static string _strCINRFormat = DisplayServiceStringHelper.GetString("CINRFormat");
        private static string _strTxPowerFormat = DisplayServiceStringHelper.GetString("TxPowerFormat");
        private static string _strRSSIFormat = DisplayServiceStringHelper.GetString("RSSIFormat");

        private static string _strXPackets = DisplayServiceStringHelper.GetString("XPackets");

        private static string _strNSPIDSeperator = DisplayServiceStringHelper.GetString("NSPIDSeperator");

        private static string _strXBytes = DisplayServiceStringHelper.GetString("XBytes");
        private static string _strXKBytes = DisplayServiceStringHelper.GetString("XKBytes");
        private static string _strXMBytes = DisplayServiceStringHelper.GetString("XMBytes");
        private static string _strXGBytes = DisplayServiceStringHelper.GetString("XGBytes");

        private static string _strYes = DisplayServiceStringHelper.GetString("Yes");
        private static string _strNo = DisplayServiceStringHelper.GetString("No");

        private static string _strTransmissionsAreEncrypted = DisplayServiceStringHelper.GetString("TransmissionsAreEncrypted");
        private static string _strTransmissionsAreNotEncrypted = DisplayServiceStringHelper.GetString("TransmissionsAreNotEncrypted");
        private static string _strNetworkIsAuthenticated = DisplayServiceStringHelper.GetString("NetworkIsAuthenticated");
        private static string _strNetworkIsNotAuthenticatedSecurityDisabled = DisplayServiceStringHelper.GetString("NetworkIsNotAuthenticatedSecurityDisabled");
        private static string _strNetworkIsNotAuthenticatedRealmMismatch = DisplayServiceStringHelper.GetString("NetworkIsNotAuthenticatedRealmMismatch");

        private static string _strEncryptedTooltip = DisplayServiceStringHelper.GetString("EncryptedTooltip");
        private static string _strSecurityDisabledTooltip = DisplayServiceStringHelper.GetString("SecurityDisabledTooltip");
        private static string _strRealmMismatchTooltip = DisplayServiceStringHelper.GetString("RealmMismatchTooltip");

        private static string _strNetworkStatusColon = DisplayServiceStringHelper.GetString("NetworkStatusColon");
        #endregion

        /// <summary>
        /// Initializes all static member variables.
        /// This needs to be last since it uses all of the static member variables
        /// </summary>
        static WiMAXDisplayService()
        {
            // Field initializers run before this body, so every bitmap and string above is loaded
            // before the widths are read and before the singleton exists. Convert.ToInt32 turns a
            // null string into 0 and throws on non-numeric text. A throw fails type
            // initialization, and every later use of the class then throws
            // TypeInitializationException.
            AvailableNetworksCol1Width = System.Convert.ToInt32(DisplayServiceSizingAndSpacingHelper.GetString("AvailableNetworks_ColWidth_Home"));
            AvailableNetworksCol2Width = System.Convert.ToInt32(DisplayServiceSizingAndSpacingHelper.GetString("AvailableNetworks_ColWidth_Name"));
            AvailableNetworksCol3Width = System.Convert.ToInt32(DisplayServiceSizingAndSpacingHelper.GetString("AvailableNetworks_ColWidth_Signal"));

            // The singleton is here since it depends on the static variables that must already be instantiated
            _instance = new WiMAXDisplayService();
        }

        /// <summary>
        /// The Singleton.
        /// </summary>
        public static WiMAXDisplayService Singleton
        {
            // The static constructor always sets this, so the value is never null once the type
            // has initialized.
            get { return _instance; }
        }

        /// <summary>
        /// Gets a list of availabe networks list box header data.
        /// </summary>
        public List<UI.CustomControls.ListBoxHeaderData> GetAvailableNetworksListboxHeaderData()
        {
            // The first column starts selected, and all three start ascending. Each header pairs
            // an ascending and a descending comparer for its column.
            List<UI.CustomControls.ListBoxHeaderData> lhd = new List<Intel.Mobile.WiMAXCU.UI.CustomControls.ListBoxHeaderData>();

            UI.CustomControls.ListBoxHeaderData lhdTmp = new Intel.Mobile.WiMAXCU.UI.CustomControls.ListBoxHeaderData();
            lhdTmp.Text = _strType;
            lhdTmp.Width = DPIUtils.ScaleX(AvailableNetworksCol1Width);
            lhdTmp.Selected = true;
            lhdTmp.SortAscending = true;
            lhdTmp.AscendingSortComparer = new SortByHomeAscendingComparer();
            lhdTmp.DescendingSortComparer = new SortByHomeDescendingComparer();
            lhd.Add(lhdTmp);

            lhdTmp = new Intel.Mobile.WiMAXCU.UI.CustomControls.ListBoxHeaderData();
            lhdTmp.Text = _strNetworkName;
            lhdTmp.Width = DPIUtils.ScaleX(AvailableNetworksCol2Width);
            lhdTmp.Selected = false;
            lhdTmp.SortAscending = true;
            lhdTmp.AscendingSortComparer = new SortByNameAscendingComparer();
            lhdTmp.DescendingSortComparer = new SortByNameDescendingComparer();
            lhd.Add(lhdTmp);

            lhdTmp = new Intel.Mobile.WiMAXCU.UI.CustomControls.ListBoxHeaderData();
            lhdTmp.Text = _strSignal;
            lhdTmp.Width = DPIUtils.ScaleX(AvailableNetworksCol3Width);
            lhdTmp.Selected = false;
            lhdTmp.SortAscending = true;
            lhdTmp.AscendingSortComparer = new SortBySignalAscendingComparer();
            lhdTmp.DescendingSortComparer = new SortBySignalDescendingComparer();
            lhd.Add(lhdTmp);

            return lhd;
        }

        /// <summary>
        /// Gets the connected balloon text (for example, this is displayed the machine connects to a NSP).
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <param name="bLongStyle">The style (short/long)</param>
        /// <returns>The balloon text</returns>
        public string GetConnectedBalloonText(WiMAXNetwork wmxNetwork, bool bLongStyle)
        {
            // this assumes GetConnectedBalloonText is called after IP address is acquired
            IPAddressStateEnum ipState = IPAddressStateEnum.Acquiring;
            // ipState is taken from the address before the status is forced. An invalid address
            // therefore gives Acquiring, and the IP text shows the acquiring string.
            if (MiscUtilities.IsValidIPAddress(wmxNetwork.Connection.IPv4Address))
            {
                ipState = IPAddressStateEnum.Valid;
            }
            NetworkDisplayItem ndiConnected = new NetworkDisplayItem();
            ndiConnected.WmxNetwork = wmxNetwork;
            // The status is forced to connected before the fill so the fill does not clear the
            // address. This write lands on the caller's network object.
            ndiConnected.WmxNetwork.Connection.Status = CONNECTION_STATUS.CONNECTION_STATUS_CONNECTED;
            FillNetworkDisplayItem(ref ndiConnected, ipState);

            string strBalloonmsg = String.Empty;
            if (!bLongStyle)
            {
                strBalloonmsg = string.Format(_strBalloonMsgConnectedTo, GetNetworkNameDisplayText(ndiConnected.WmxNetwork), GetSignalDisplayText(ndiConnected.WmxNetwork.SignalBars), GetIPAddressDisplayText(ndiConnected.WmxNetwork.Connection.IPv4Address, ipState));
            }
            else
            {
                strBalloonmsg = string.Format(_strBalloonMsgConnectedToNamedNetwork, GetNetworkNameDisplayText(ndiConnected.WmxNetwork));
            }

            return strBalloonmsg;
        }

        /// <summary>
        /// Gets the disconnected balloon text (for example, this is displayed when the machine disconnects).
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <returns>The balloon text</returns>
        public string GetDisconnectedBalloonText(WiMAXNetwork wmxNetwork)
        {
            // balloon notifications on disconnect requires the ip address (if any)
            // to be empty
            NetworkDisplayItem ndiDisconnected = new NetworkDisplayItem();
            ndiDisconnected.WmxNetwork = wmxNetwork;
            // The status must be set before the fill, because any status other than connected
            // makes the fill clear the address. The caller's network keeps the disconnected status
            // and the null address afterwards.
            ndiDisconnected.WmxNetwork.Connection.Status = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
            // With the address cleared and the state timed out, the IP text resolves to the
            // no-connectivity string. Only the network name reaches the returned message.
            FillNetworkDisplayItem(ref ndiDisconnected, IPAddressStateEnum.Invalid);

            // the basestation disconnected the user without a reason.
            // inform the user and have the device attempt to reconnect or another network
            return string.Format(_strBalloonMsgDisconnected, GetNetworkNameDisplayText(ndiDisconnected.WmxNetwork));
        }

        /// <summary>
        /// Gets the disconnected because of realm mismatch balloon text.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <param name="nspRealm">The NSP realm</param>
        /// <returns>The balloon text</returns>
        public string GetDisconnectedBecauseOfRealmMismatchBalloonText(WiMAXNetwork wmxNetwork, string nspRealm)
        {
            // balloon notifications on disconnect requires the ip address (if any)
            // to be empty
            NetworkDisplayItem ndiDisconnected = new NetworkDisplayItem();
            ndiDisconnected.WmxNetwork = wmxNetwork;
            // Same order as the plain disconnect text: set the status first, then fill, which
            // clears the address.
            ndiDisconnected.WmxNetwork.Connection.Status = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
            FillNetworkDisplayItem(ref ndiDisconnected, IPAddressStateEnum.Invalid);

            // the basestation disconnected the user because of realm mismatch.
            // inform the user and have the device attempt to reconnect or another network
            return string.Format(_strBalloonMsgDisconnectedRealmMismatch, GetNetworkNameDisplayText(ndiDisconnected.WmxNetwork), nspRealm);
        }

        /// <summary>
        /// Gets the disconnected because of nw rejection balloon text.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <returns>The balloon text</returns>
        public string GetDisconnectedBecauseOfNWRejectionBalloonText(WiMAXNetwork wmxNetwork)
        {
            // balloon notifications on disconnect requires the ip address (if any)
            // to be empty
            NetworkDisplayItem ndiDisconnected = new NetworkDisplayItem();
            ndiDisconnected.WmxNetwork = wmxNetwork;
            // Same order as the plain disconnect text: set the status first, then fill, which
            // clears the address.
            ndiDisconnected.WmxNetwork.Connection.Status = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
            FillNetworkDisplayItem(ref ndiDisconnected, IPAddressStateEnum.Invalid);

            // the basestation disconnected the user because of NW rejection.
            // inform the user and have the device attempt to reconnect or another network
            return string.Format(_strBalloonMsgDisconnectedNWRejection, GetNetworkNameDisplayText(ndiDisconnected.WmxNetwork));
        }

        /// <summary>
        /// Gets the disconnected because of nw rejection reauthentication balloon text.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <returns>The balloon text</returns>
        public string GetDisconnectedBecauseOfNWRejectionReauthenticationBalloonText(WiMAXNetwork wmxNetwork)
        {
            // balloon notifications on disconnect requires the ip address (if any)
            // to be empty
            NetworkDisplayItem ndiDisconnected = new NetworkDisplayItem();
            ndiDisconnected.WmxNetwork = wmxNetwork;
            // Same order as the plain disconnect text: set the status first, then fill, which
            // clears the address.
            ndiDisconnected.WmxNetwork.Connection.Status = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
            FillNetworkDisplayItem(ref ndiDisconnected, IPAddressStateEnum.Invalid);

            // the basestation disconnected the user because of NW rejection.
            // inform the user and have the device attempt to reconnect or another network
            // in this case, the device will attempt to reauthenticate
            return string.Format(_strBalloonMsgDisconnectedNWRejectionReauthentication, GetNetworkNameDisplayText(ndiDisconnected.WmxNetwork));
        }

        /// <summary>
        /// Gets the 'preferred' icon.
        /// </summary>
        /// <returns>The 'preferred' icon</returns>
        public Bitmap GetPreferredIcon()
        {
            return _bmpChkmark;
        }

        /// <summary>
        /// Gets the 'preferred' icon tooltip.
        /// </summary>
        /// <returns>The 'preferred' icon tooltip</returns>
        public string GetPreferredIconTooltip()
        {
            return _strPreferredTooltip;
        }

        /// <summary>
        /// Gets the 'home' icon.
        /// </summary>
        /// <returns>The 'home' icon</returns>
        public Bitmap GetHomeIcon()
        {
            return _bmpIconSmallHome;
        }

        /// <summary>
        /// Gets the 'home' icon tooltip.
        /// </summary>
        /// <returns>The 'home' icon tooltip</returns>
        public string GetHomeIconTooltip()
        {
            return _strHomeTooltip;
        }

        /// <summary>
        /// Gets the unknown network name.
        /// </summary>
        /// <returns>The unknown network name</returns>
        public string GetUnknownNetworkName()
        {
            return _strUnknownNetworkName;
        }

        /// <summary>
        /// Gets the unidentified network name.
        /// </summary>
        /// <param name="networkName">The name of the network</param>
        /// <returns>The unidentified network name</returns>
        public string GetUnidentifiedNetworkName(string networkName)
        {
            // Get the number after the colon
            // There should only be one number in the string
            string sNSPID = "0";
            
            // The default to return if no NSPID is provided.
            MatchCollection col = Regex.Matches(networkName, "\\d+");

            // Only the first run of digits is used. It is read as a decimal Int32 and shown as
            // lowercase hex, so a name ending in "255" gives "ff" and a name with no digits gives
            // "0". Regex.Matches throws on a null name, and that call sits outside this try.
            try
            {
                // There should be a single match if successful.
                if (col.Count > 0)
                {
                    // Convert the decimal NSPID into HEX.
                    sNSPID = String.Format("{0:x}", System.Convert.ToInt32(col[0].Value));
                }
            }
            catch(Exception exc)
            {
                // Log this event, as it should not be occurring.
                Logging.LogEvent(TraceModule.Dashboard, System.Diagnostics.TraceLevel.Warning, this, Logging.GetMessageForException(exc));
                // Catch any problems with conversion and return the REGEX expression that was parsed out.
                if (string.IsNullOrEmpty(col[0].Value))
                {
                    // The catch is reached when the digits do not parse as an Int32, such as a run
                    // too long for Int32 or digits outside 0-9 that \d also matches. col[0] exists
                    // here because the conversion only runs after a match.
                    sNSPID = "0";
                }
                else
                {
                    // This fallback keeps the digits as matched, so the name is then shown in
                    // decimal rather than hex.
                    sNSPID = col[0].Value;
                }
            }

            return string.Format(_strUnidentifiedNetworkName, sNSPID);
        }

        /// <summary>
        /// Fills a NetworkDisplayItem.
        /// </summary>
        /// <param name="ndi">A NetworkDisplayItem</param>
        /// <param name="ipAddressState">Whether IP addr is acquiring, acquired, not acquired, or timing out.</param>
        public int FillNetworkDisplayItem(ref NetworkDisplayItem ndi, IPAddressStateEnum ipAddressState)
        {
            // A null network gets an empty WiMAXNetwork, and the rest of the item is left
            // unfilled: no icons, names, tooltips, sub-details or columns. The method returns 0 on
            // both paths.
            if (ndi.WmxNetwork == null)
            {
                ndi.WmxNetwork = new WiMAXNetwork();
                return 0;
            }

            ndi.LargeTopologyIcon = _bmpIconConnectedWimax;
            ndi.SmallTopologyNormalIcon = _bmpIconSmallWimax; 
            ndi.SmallTopologyPressedIcon = _bmpIconSmallWimaxDN; 
            ndi.SmallTopologyRollOverIcon = _bmpIconSmallWimaxRoll; 

            if (ndi.WmxNetwork.Connection.Status != CONNECTION_STATUS.CONNECTION_STATUS_CONNECTED)
            {
                // Clearing the address changes the network object the item holds, not a copy. Any
                // other holder of the same WiMAXNetwork also sees IPv4Address become null once the
                // status is anything but connected.
                ndi.WmxNetwork.Connection.IPv4Address = null;
            }

            ndi.LargeSignalIcon = this.GetLargeSignalIcon(ndi.WmxNetwork.SignalBars);
            ndi.NetworkName = this.GetNetworkNameDisplayText(ndi.WmxNetwork);

            string strIPAddress = GetIPAddressDisplayText(ndi.WmxNetwork.Connection.IPv4Address, ipAddressState);

            // All three tooltips get the same arguments: the name shortened with a limit of 25,
            // the signal text and the IP text computed above. The format strings decide which of
            // them appear.
            ndi.ConnectedTaskTrayTooltip = string.Format(_strConnectedTaskTrayTooltip, NetworkDisplayItem.ShortenNetworkName(25, GetNetworkNameDisplayText(ndi.WmxNetwork)), GetSignalDisplayText(ndi.WmxNetwork.SignalBars), strIPAddress );
            ndi.AcquiringIPAddressTaskTrayTooltip = string.Format(_strAcquiringIPAddressTaskTrayTooltip, NetworkDisplayItem.ShortenNetworkName(25, GetNetworkNameDisplayText(ndi.WmxNetwork)), GetSignalDisplayText(ndi.WmxNetwork.SignalBars), strIPAddress );
            ndi.InvalidIPAddressTaskTrayTooltip = string.Format(_strInvalidIPAddressTaskTrayTooltip, NetworkDisplayItem.ShortenNetworkName(25, GetNetworkNameDisplayText(ndi.WmxNetwork)), GetSignalDisplayText(ndi.WmxNetwork.SignalBars), strIPAddress );
            // Each run of line breaks collapses to one and a trailing break is dropped, so
            // "Name\r\n\r\nGood\r\n" becomes "Name\r\nGood". Only the connected tooltip gets this;
            // the acquiring and invalid-IP tooltips keep their breaks as formatted.
            ndi.ConnectedTaskTrayTooltip = Regex.Replace(ndi.ConnectedTaskTrayTooltip, @"(\r\n)+", "\r\n");
            ndi.ConnectedTaskTrayTooltip = Regex.Replace(ndi.ConnectedTaskTrayTooltip, @"\r\n$", "");

            // Sub-details and list columns are built after the address may have been cleared
            // above, so they show the same IP text as the tooltips.
            SetSubDetails(ref ndi, ipAddressState);
            SetDetails(ref ndi);
            SetAvailNetworkListboxData(ref ndi);

           
            return 0;
        }

        /// <summary>
        /// Sets the NetworkDisplayItem's SubDetails
        /// </summary>
        /// <param name="ndi">A NetworkDisplayItem</param>
        /// <param name="ipAddressState">Whether IP addr is acquiring, acquired, not acquired, or timing out.</param>
        private void SetSubDetails(ref NetworkDisplayItem ndi, IPAddressStateEnum ipAddressState)
        {
            // Clearing first makes a refill of the same item replace its rows rather than append
            // to them. The IP row is always the first row.
            ndi.SubDetails.Clear();
            
            NDISubDetail subDetail = new NDISubDetail();
            subDetail.HeadingText = _strIPAddressColon;
            subDetail.BodyTextLine1 = GetIPAddressDisplayText(ndi.WmxNetwork.Connection.IPv4Address, ipAddressState);
            // Only a timed-out state turns the IP text red; acquiring and acquired keep the
            // default color.
            if (ipAddressState == IPAddressStateEnum.Invalid)
            {
                subDetail.BodyLine1ForeColor = Color.Red;
            }
            ndi.SubDetails.Add(subDetail);

            // At most one security row follows the IP row. Security disabled wins over a realm
            // mismatch, the same precedence as GetNetworkAuthenticatedText and
            // GetNetworkAuthenticatedIcon.
            if (!ndi.WmxNetwork.Connection.SecurityEnabled || ndi.WmxNetwork.Connection.RealmMismatchDetected) // Don't show both Encryption & Network Authenticated fields if either is false
            {
                subDetail = new NDISubDetail();
                subDetail.HeadingText = _strNetworkAuthenticatedColon;
                if (!ndi.WmxNetwork.Connection.SecurityEnabled)
                {
                    subDetail.BodyIconLine1 = _bmpIconWarning;
                    subDetail.BodyIconLine1Tooltip = _strSecurityDisabledTooltip;
                    subDetail.BodyTextLine1 = _strNetworkIsNotAuthenticatedSecurityDisabled;
                }
                else
                {
                    subDetail.BodyIconLine1 = _bmpIconError;
                    subDetail.BodyIconLine1Tooltip = _strRealmMismatchTooltip;
                    subDetail.BodyTextLine1 = _strNetworkIsNotAuthenticatedRealmMismatch;
                }
                ndi.SubDetails.Add(subDetail);
            }
            else if (ndi.WmxNetwork.Connection.ServiceFlowsEncrypted || ndi.WmxNetwork.Connection.RealmMismatchDetected)
            {
                // This branch is reached only with security enabled and no realm mismatch. The
                // encryption row appears only when service flows are encrypted; otherwise no
                // security row is added at all.
                subDetail = new NDISubDetail();
                subDetail.HeadingText = _strEncryptionEnabledColon;
                subDetail.BodyIconLine1 = _bmpIconSecurity;
                subDetail.BodyIconLine1Tooltip = _strEncryptedTooltip;
                subDetail.BodyTextLine1 = _strTransmissionsAreEncrypted;
                ndi.SubDetails.Add(subDetail);
            }
        }

        /// <summary>
        /// Sets the NetworkDisplayItem's Details, the label and value rows of the Details dialog.
        /// </summary>
        /// <param name="ndi">A NetworkDisplayItem</param>
        private void SetDetails(ref NetworkDisplayItem ndi)
        {
            ndi.Details.Clear();
            WiMAXNetwork wmxNetwork = ndi.WmxNetwork;
            AddDetail(ndi, _strNetworkNameColon, ndi.NetworkName, null);
            AddDetail(ndi, _strSignalColon, String.Format(_strSignalValue, GetSignalDisplayText(wmxNetwork.SignalBars)), GetSmallSignalIcon(wmxNetwork.SignalBars));
            AddDetail(ndi, _strSecurityColon, GetEncryptedText(wmxNetwork), GetEncryptedIcon(wmxNetwork));
            AddDetail(ndi, _strNetworkStatusColon, GetNetworkAuthenticatedText(wmxNetwork), GetNetworkAuthenticatedIcon(wmxNetwork));
            AddDetail(ndi, _strCustomerSupportColon, GetCustomerSupportURLText(wmxNetwork.CustomerSupportURL, _strNone), null);
        }

        private static void AddDetail(NetworkDisplayItem ndi, string label, string value, Bitmap icon)
        {
            NDIDetail detail = new NDIDetail();
            detail.Label = label;
            detail.Value = value;
            detail.Icon = icon;
            ndi.Details.Add(detail);
        }

        private void SetAvailNetworkListboxData(ref NetworkDisplayItem ndi)
        {
            // Columns are rebuilt on each fill and must keep the order of
            // GetAvailableNetworksListboxHeaderData: type, name, signal.
            ndi.AvailNetworkListboxColumns.Clear();

            // Type Column             
            NDIAvailNetworkListboxColumn col = new NDIAvailNetworkListboxColumn();
            // Widths are stored unscaled and scaled at each use, so header and cells get the same
            // DPIUtils.ScaleX result.
            col.ColWidth = DPIUtils.ScaleX(AvailableNetworksCol1Width);
            col.Items.Clear();
            // Preferred Icon
            NDIAvailNetworkListboxColumnIcon icon = new NDIAvailNetworkListboxColumnIcon();
            icon.Icon = GetPreferredIcon();
            icon.IconTooltip = GetPreferredIconTooltip();

            col.Items.Add(icon);
            // The preferred icon is always added, even when hidden, so the home icon is always the
            // second item in the type column.
            if (ndi.WmxNetwork.Profile != null && ndi.WmxNetwork.Profile.IsPreferredProfile)
            {
                icon.Visible = true;
            }
            else
            {
                icon.Visible = false;
            }
            // Home Icon
            NDIAvailNetworkListboxColumnIcon iconHome = new NDIAvailNetworkListboxColumnIcon();
            iconHome.Icon = GetHomeIcon();
            iconHome.IconTooltip = GetHomeIconTooltip();
            // IsHomeNetwork rebuilds the connected-profiles list on every call, once per network
            // per fill.
            if (ndi.WmxNetwork.Profile != null && IsHomeNetwork(ndi.WmxNetwork.Profile.TheProfile.profileId))
            {
                iconHome.Visible = true;
            }
            else
            {
                iconHome.Visible = false;
            }
            col.Items.Add(iconHome);

            ndi.AvailNetworkListboxColumns.Add(col);

            // NetworkName Column
            col = new NDIAvailNetworkListboxColumn();
            col.ColWidth = DPIUtils.ScaleX(AvailableNetworksCol2Width);
            col.Items.Clear();

            NDIAvailNetworkListboxColumnText cell = new NDIAvailNetworkListboxColumnText();
            cell.Text = this.GetNetworkNameDisplayText(ndi.WmxNetwork);
            // The name cell may wrap only at spaces, hyphens and underscores.
            cell.ValidLineBreakChars.Clear();
            cell.ValidLineBreakChars.Add(' ');
            cell.ValidLineBreakChars.Add('-');
            cell.ValidLineBreakChars.Add('_');

            col.Items.Add(cell);
            ndi.AvailNetworkListboxColumns.Add(col);

            // Signal Column
            col = new NDIAvailNetworkListboxColumn();
            col.ColWidth = DPIUtils.ScaleX(AvailableNetworksCol3Width);
            col.Items.Clear();

            NDIAvailNetworkListboxColumnIcon iconSignal = new NDIAvailNetworkListboxColumnIcon();
            // Bar values outside the six known levels get the zero-bar icon, while the tooltip
            // text for them is null.
            iconSignal.Icon = GetSmallSignalIcon(ndi.WmxNetwork.SignalBars);
            iconSignal.IconTooltip = GetSignalDisplayText(ndi.WmxNetwork.SignalBars);
            iconSignal.Visible = true;

            col.Items.Add(iconSignal);
            ndi.AvailNetworkListboxColumns.Add(col);
        }

        /// <summary>
        /// Determines if the specified profile belongs to the home network.
        /// </summary>
        /// <param name="profileId">A profile id</param>
        /// <returns>true if the profile belongs to the home network; false otherwise</returns>
        public static bool IsHomeNetwork(uint profileId)
        {
            // Returns true when the id is among the profiles the user has connected to. The list
            // is rebuilt and scanned linearly on each call, and an empty list gives false.
            List<ProfilesConnectedTo> profilesConnectedTo = new List<ProfilesConnectedTo>();
            ProfilesThatUserHasConnectedTo.GetProfiles(ref profilesConnectedTo);
            foreach (ProfilesConnectedTo pct in profilesConnectedTo)
            {
                if (pct.ProfileID == profileId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the network name display text from the specified WiMAX network (may be user specified).
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <returns>the network name display text from the specified WiMAX network</returns>
        public string GetNetworkNameDisplayText(WiMAXNetwork wmxNetwork)
        {
            return GetNetworkNameDisplayText(wmxNetwork, true);
        }

        /// <summary>
        /// Gets the network name display text from the specified WiMAX network.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        /// <param name="includeUserSpecifiedNetworkNames">Whether to include user specified network names</param>
        /// <returns>the network name display text from the specified WiMAX network</returns>
        public string GetNetworkNameDisplayText(WiMAXNetwork wmxNetwork, bool includeUserSpecifiedNetworkNames)
        {
            //UI is responsible for ALL of the naming of networks "Providing Unknown, providing unidentified + NSPID, providing denominated, sanitizing and what not.
            //Therefore the connection mgr can simply return any NSP name it has to the UI, and UI can determine what string shoul be disaplyed to user based on these information
            if (MiscUtilities.IsUnknownNetwork(wmxNetwork.NSPName))
            {
                // For unknown and unidentified networks a user-specified name is looked up first.
                // It is used only when non-empty and includeUserSpecifiedNetworkNames is true;
                // otherwise the generated name is used.
                string networkName = UserSpecifiedNetworkNames.GetNetworkName(wmxNetwork);

                if (!String.IsNullOrEmpty(networkName))
                {
                    if (includeUserSpecifiedNetworkNames)
                    {
                        return networkName;
                    }
                }

                return this.GetUnknownNetworkName();
            }
            else if (MiscUtilities.IsUnidentifiedNetwork(wmxNetwork.NSPName))
            {
                string networkName = UserSpecifiedNetworkNames.GetNetworkName(wmxNetwork);

                if (!String.IsNullOrEmpty(networkName))
                {
                    if (includeUserSpecifiedNetworkNames)
                    {
                        return networkName;
                    }
                }

                return this.GetUnidentifiedNetworkName(wmxNetwork.NSPName);                
            }
            else
            {
                // Named networks are returned as reported, with no user-specified override.
                return wmxNetwork.NSPName;
            }
        }

        /// <summary>
        /// Gets the HomeNetwork icon, or null if not applicable.
        /// </summary>
        /// <param name="wmxNetwork">A WiMAX network.</param>
        public Bitmap GetHomeNetworkIcon(WiMAXNetwork wmxNetwork)
        {
            // If this is the home network, return the corresponding icon.
            if ((wmxNetwork != null) && (wmxNetwork.Profile != null) && IsHomeNetwork(wmxNetwork.Profile.TheProfile.profileId))
            {
                // A null network or a null Profile gives null, so callers must handle a missing
                // bitmap.
                return _bmpIconSmallHome;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the 'preferred' icon or null if not applicable.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        public Bitmap GetPreferredIcon(WiMAXNetwork wmxNetwork)
        {
            // if this is a preferred network, return the checkmark image
            if ((wmxNetwork != null) && (wmxNetwork.Profile != null) && (wmxNetwork.Profile.IsPreferredProfile))
            {
                return _bmpChkmark;
            }
            else
            {
                return null;
            }
        }

        public string GetPreferredText(WiMAXNetwork wmxNetwork)
        {
            // if this is a preferred network, return Yes
            if ((wmxNetwork != null) && (wmxNetwork.Profile != null) && (wmxNetwork.Profile.IsPreferredProfile))
            {
                return _strYes;
            }
            else
            {
                return _strNo;
            }
        }

        /// <summary>
        /// Gets the customer support URL text.
        /// </summary>
        /// <param name="customerSupportURL">URL of the customer support</param>
        /// <param name="nocustomerSupportURLStr">The nocustomer support URL STR.</param>
        public string GetCustomerSupportURLText(string customerSupportURL, string nocustomerSupportURLStr)
        {
            // A null or empty URL returns the caller's fallback unchanged; any other value goes
            // through AddHttpPrefix.
            if (String.IsNullOrEmpty(customerSupportURL))
            {
                return nocustomerSupportURLStr;
            }

            return MiscUtilities.AddHttpPrefix(customerSupportURL);
        }

        public string GetSignalDisplayText(SIGNAL_BARS signalBars)
        {
            // Values outside the six known bar levels return null, while both icon lookups fall
            // back to the zero-bar icon.
            string strReturn = null;

            if( signalBars == SIGNAL_BARS.SIG_BARS_0_ZEROBARS) // 0 signal bars is 'None'
            {
                strReturn = _strNone;
            }
            else if( signalBars == SIGNAL_BARS.SIG_BARS_1_MIN) // 1 signal bar is 'Poor'
            {
                strReturn = _strPoor;
            }
            else if( signalBars == SIGNAL_BARS.SIG_BARS_2)     // 2 signal bars is 'Fair'
            {
                strReturn = _strFair;
            }
            else if( signalBars == SIGNAL_BARS.SIG_BARS_3)     // 3 signal bars is 'Good'
            {
                strReturn = _strGood;
            }
            else if( signalBars == SIGNAL_BARS.SIG_BARS_4)     // 4 signal bars is 'Very Good'
            {
                strReturn = _strVeryGood;
            }
            else if( signalBars == SIGNAL_BARS.SIG_BARS_5_MAX) // 5 signal bars is 'Excellent'
            {
                strReturn = _strExcellent;
            }

            return strReturn;
        }

        public string GetFrequencyDisplayText(uint frequencyKHz)
        {
            string strReturn = null;

            // Thresholds step by 1000 on kHz: 2,500,000 kHz gives "2.5000" GHz, 3,500 kHz gives
            // "3.5000" MHz, and 900 kHz gives "900.0" kHz.
            if (frequencyKHz >= 1000000) // GHz range
            {
                //convert into GHZ -> 1000 KHz = 1 MHz & 1000 MHz = 1GHz
                double frequencyGHZ = (double)frequencyKHz / 1000000;

                //4 decimal places
                strReturn = string.Format(_strXGHz, frequencyGHZ.ToString("F4"));
            }
            else if (frequencyKHz >= 1000) // MHz Range 
            {
                //convert into MHZ
                double frequencyMHZ = (double)frequencyKHz / 1000;

                //4 decimal places
                strReturn = string.Format(_strXMHz, frequencyMHZ.ToString("F4"));
            }
            else // KHz Range
            {
                //1 decimal place
                strReturn = string.Format(_strXKHz, frequencyKHz.ToString("F1"));
            }

            return strReturn;
        }

        public string GetRSSIDisplayText(double rssi)
        {
            // The reading is offset by 123, so 60 shows as -63 dBm; "F0" rounds to a whole number.
            double dBm = rssi - 123.0f;
            return string.Format(_strRSSIFormat, dBm.ToString("F0"));
        }

        public string GetTransmitPowerDisplayText(double power)
        {
            //This is per the original WiMAX UI, not sure why it's done this way
            double powerInDbm = power - 84.0f - (power/2.0f);
            // The net effect is power/2 - 84: a value of 100 shows as -34, and 168 shows as 0.
            return string.Format(_strTxPowerFormat, powerInDbm.ToString("F0"));
        }

        public string GetCINRDisplayText(uint cinr)
        {
            // The signed cast lets small readings go negative after the offset of 10: 25 shows as
            // 15, and 4 shows as -6.
            int cinrdB = (int)cinr - 10;
            return string.Format(_strCINRFormat, cinrdB.ToString("D1"));
        }

        public string GetPacketsDisplayText(ulong numPackets)
        {
            // Group separators follow the current culture, so 1234567 shows as "1,234,567" under a
            // comma-grouping culture.
            return string.Format(_strXPackets, numPackets.ToString(@"##,#"));
        }

        public string GetBytesDisplayText(ulong numBytes)
        {
            string strReturn = null;

            // Units are powers of 1000, not 1024: 999 shows in bytes, 1,500 as "1.5" KB, 2,500,000
            // as "2.5" MB and 3,000,000,000 as "3.0" GB.
            if (numBytes < 1000) // Bytes range
            {
                //numbers in bytes.  1 kb = 1000 bytes
                strReturn = string.Format(_strXBytes, numBytes.ToString("F0"));
            }
            else if (numBytes < 1000000) // kb range
            {
                //bytes -> kb       1MB = 1000 KB
                double numKB = (double)numBytes / 1000;

                //1 decimal place
                strReturn = string.Format(_strXKBytes, numKB.ToString("F1"));
            }
            else if (numBytes < 1000000000) // MB range
            {
                //bytes -> MB       1 GB = 1000 MB
                double numMB = (double)numBytes / 1000000;

                //1 decimal place
                strReturn = string.Format(_strXMBytes, numMB.ToString("F1"));
            }
            else // GB range
            {
                //bytes -> GB       1 GB = 1*10^9
                double numGB = (double)numBytes / 1000000000;

                //1 decimal place
                strReturn = string.Format(_strXGBytes, numGB.ToString("F1"));
            }

            return strReturn;
        }

        public string GetIPAddressDisplayText(String ipAddress, IPAddressStateEnum ipAddressState)
        {
            // level 2 connectivity - Layer 2 connection is active
            if(MiscUtilities.IsValidIPAddress(ipAddress))
            {
                // A valid address is shown as is, whatever the state.
                return ipAddress;
            }
            else if (ipAddressState == IPAddressStateEnum.Acquiring)
            {
                return _strAcquiring;
            }
            else if (ipAddressState == IPAddressStateEnum.Invalid)
            {
                if( (string.IsNullOrEmpty(ipAddress)) || (ipAddress == "0.0.0.0"))
                {
                    return _strNoConnectivity; 
                }
            }
            // For Valid or other states, an invalid address is returned unchanged, which can be
            // null.
            if (ipAddressState == IPAddressStateEnum.Invalid)
            {
                return _strLimitedConnectivity;
            }

            // return whatever value the ip address is - multiple IP address scenario.
            return ipAddress;
        }

        /// <summary>
        /// Gets the encrypted text.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        public string GetEncryptedText(WiMAXNetwork wmxNetwork)
        {
            // These three conditions match GetEncryptedIcon, so text and icon stay in agreement
            // only if both change together.
            if (wmxNetwork.Connection.SecurityEnabled &&
                wmxNetwork.Connection.ServiceFlowsEncrypted && 
                !wmxNetwork.Connection.RealmMismatchDetected) // Don't show both Encryption & Network Authenticated as true
            {
                return _strTransmissionsAreEncrypted;
            }
            return _strTransmissionsAreNotEncrypted;
        }

        /// <summary>
        /// Gets the encrypted icon, or null if no icon is required.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAX network</param>
        public Bitmap GetEncryptedIcon(WiMAXNetwork wmxNetwork)
        {
            if (wmxNetwork.Connection.SecurityEnabled &&
                wmxNetwork.Connection.ServiceFlowsEncrypted &&
                !wmxNetwork.Connection.RealmMismatchDetected)
            {
                return _bmpIconSecurity;
            }
            return null;
        }

        public string GetNetworkAuthenticatedText(WiMAXNetwork wmxNetwork)
        {
            if (!wmxNetwork.Connection.SecurityEnabled)
            {
                return _strNetworkIsNotAuthenticatedSecurityDisabled;
            }
            else if (wmxNetwork.Connection.RealmMismatchDetected)
            {
                return _strNetworkIsNotAuthenticatedRealmMismatch;
            }
            return _strNetworkIsAuthenticated;
        }

        public Bitmap GetNetworkAuthenticatedIcon(WiMAXNetwork wmxNetwork)
        {
            // The precedence matches GetNetworkAuthenticatedText: security disabled comes before
            // realm mismatch, and an authenticated network gets no icon.
            if (!wmxNetwork.Connection.SecurityEnabled)
            {
                return _bmpIconWarning;
            }
            else if (wmxNetwork.Connection.RealmMismatchDetected)
            {
                return _bmpIconError;
            }
            return null;
        }
        
        private Bitmap GetLargeSignalIcon(SIGNAL_BARS signalBars)
        {
            switch( signalBars )
            {
                case SIGNAL_BARS.SIG_BARS_0_ZEROBARS:
                    return _bmpIconLargeSignal0;                    
                case SIGNAL_BARS.SIG_BARS_1_MIN:
                    return _bmpIconLargeSignal1;                    
                case SIGNAL_BARS.SIG_BARS_2:
                    return _bmpIconLargeSignal2;
                case SIGNAL_BARS.SIG_BARS_3:
                    return _bmpIconLargeSignal3;
                case SIGNAL_BARS.SIG_BARS_4:
                    return _bmpIconLargeSignal4;
                case SIGNAL_BARS.SIG_BARS_5_MAX:
                    return _bmpIconLargeSignal5;                    
                default:
                    return _bmpIconLargeSignal0;
            }
        }

        public Bitmap GetSmallSignalIcon(SIGNAL_BARS signalBars)
        {
            switch( signalBars )
            {
                case SIGNAL_BARS.SIG_BARS_0_ZEROBARS:
                    return _bmpIconSmallSignal0;
                case SIGNAL_BARS.SIG_BARS_1_MIN:
                    return _bmpIconSmallSignal1;
                case SIGNAL_BARS.SIG_BARS_2:
                    return _bmpIconSmallSignal2;
                case SIGNAL_BARS.SIG_BARS_3:
                    return _bmpIconSmallSignal3;
                case SIGNAL_BARS.SIG_BARS_4:
                    return _bmpIconSmallSignal4;
                case SIGNAL_BARS.SIG_BARS_5_MAX:
                    return _bmpIconSmallSignal5;
                default:
                    return _bmpIconSmallSignal0;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Determines whether the object has been disposed.
        /// </summary>
        public bool IsObjectDisposed()
        {
            return _bIsDisposed;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // This only sets the flag; the static bitmaps are not released, and repeated calls
            // have no further effect.
            if (!_bIsDisposed)
            {
                _bIsDisposed = true;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool) method
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
