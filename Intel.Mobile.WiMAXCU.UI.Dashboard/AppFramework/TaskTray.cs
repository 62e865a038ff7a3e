/*
 * Builds the tray icon's menu and event handlers once, in the constructor. UpdateUI, which a
 * caller runs whenever the state may have changed, then sets the icon, tooltip, visibility and
 * which menu items are enabled. Menu clicks go to the connection panel, the network list and the
 * handlers, and the service's connection events reach ShowBalloon through Eventing, registered
 * with this object as owner. ShowBalloon shows a balloon only while the icon is visible, so
 * balloons depend on UpdateUI having applied the show-tray setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.UI.Dashboard;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;

namespace AppFramework
{
    /// <summary>
    /// The tray icon: its icon and tooltip follow the connection's state, its menu connects,
    /// disconnects and switches the radio, and it shows the balloons for the connection events.
    /// It is shown or hidden as the General tab's setting says.
    /// </summary>
    public class TaskTray : IDisposable
    {
        /// <summary>
        /// Lives until Dispose; the menu items are kept in the fields below so that UpdateUI can
        /// enable or disable them.
        /// </summary>
        private NotifyIcon _notifyIcon = new NotifyIcon();
        private MenuItem _connectMenuItem;
        private MenuItem _disconnectMenuItem;
        private MenuItem _radioOnOffMenuItem;

        public TaskTray(Form window)
        {
            // Connect acts on whatever network is chosen in the list panel at click time, not on a
            // network fixed when the menu was built.
            _connectMenuItem = new MenuItem(DashboardStringHelper.GetString("TaskTrayMenu_Connect"), delegate
            {
                Dashboard.TheNetworkListPanel.ConnectChosenNetwork();
            });
            _disconnectMenuItem = new MenuItem(DashboardStringHelper.GetString("TaskTrayMenu_Disconnect"), delegate
            {
                NetworkHandler.Singleton.DisconnectNetwork(ConnectionPanel.ConnectedNetwork());
            });
            _radioOnOffMenuItem = new MenuItem(DashboardStringHelper.GetString("TaskTrayMenu_RadioOnOff"), delegate
            {
                // Reads the radio state at click time and asks for the opposite, so the one item
                // switches the radio both on and off.
                ConnectionPanel.SetRadioState(!AdapterHandler.TheAdapter.RadioIsOn());
            });
            _notifyIcon.ContextMenu = new ContextMenu(new MenuItem[] { _connectMenuItem, _disconnectMenuItem, _radioOnOffMenuItem });
            // Exit is appended after the three fixed items only when the setting allows it, and it
            // closes the window given to the constructor.
            if (CurrentUserSettings.ShowExitMenuItem())
            {
                _notifyIcon.ContextMenu.MenuItems.Add(DashboardStringHelper.GetString("TaskTrayMenu_Exit"), delegate { window.Close(); });
            }
            _notifyIcon.DoubleClick += delegate { window.Show(); window.Activate(); };

            WiMAXDisplayService display = WiMAXDisplayService.Singleton;
            // The connected item is looked up when the event arrives; if nothing is connected, no
            // balloon is shown.
            Eventing.RegisterForUIEvent(delegate(object sender, object[] args)
            {
                NetworkDisplayItem ndi = ConnectionPanel.ConnectedItem();
                if (ndi != null)
                {
                    ShowBalloon(display.GetConnectedBalloonText(ndi.WmxNetwork, true));
                }
            }, this, "WiMAXSP.OnConnected");
            RegisterForBalloon("WiMAXSP.OnDisconnected", display.GetDisconnectedBalloonText);
            RegisterForBalloon("WiMAXSP.OnDisconnectedBecauseOfNWRejection", display.GetDisconnectedBecauseOfNWRejectionBalloonText);
            RegisterForBalloon("WiMAXSP.OnDisconnectedBecauseOfNWRejectionReauthentication", display.GetDisconnectedBecauseOfNWRejectionReauthenticationBalloonText);
            Eventing.RegisterForUIEvent(delegate(object sender, object[] args)
            {
                // For this event args[0] carries the security data whose realm goes into the text,
                // and args[1] names the network, either as the network or as its display item.
                ShowBalloon(display.GetDisconnectedBecauseOfRealmMismatchBalloonText(NetworkOf(args[1]), ((WIMAX_API_SECURITY_COMPOUND)args[0]).NSPRealm));
            }, this, "WiMAXSP.OnDisconnectedBecauseOfRealmMismatch");
        }

        public NotifyIcon TaskTrayNotifyIcon
        {
            get { return _notifyIcon; }
        }

        public void UpdateUI()
        {
            ApplicationState state = ApplicationState.Singleton;
            WiMAXDisplayService display = WiMAXDisplayService.Singleton;
            NetworkDisplayItem ndi = ConnectionPanel.ConnectedItem();
            Bitmap icon;
            string tooltip;
            if (ndi != null)
            {
                icon = display.GetSmallSignalIcon(ndi.WmxNetwork.SignalBars);
                // Valid picks the connected tooltip, Acquiring picks the acquiring one, and every
                // other IP state picks the invalid-address one.
                tooltip = state.IPAddressState == IPAddressStateEnum.Valid ? ndi.ConnectedTaskTrayTooltip
                    : state.IPAddressState == IPAddressStateEnum.Acquiring ? ndi.AcquiringIPAddressTaskTrayTooltip
                    : ndi.InvalidIPAddressTaskTrayTooltip;
            }
            else
            {
                icon = display.GetSmallSignalIcon(SIGNAL_BARS.SIG_BARS_0_ZEROBARS);
                tooltip = DashboardStringHelper.GetString("TaskTray_NotConnected");
            }
            _notifyIcon.Icon = Icon.FromHandle(icon.GetHicon());
            // NotifyIcon refuses tooltip text longer than 63 characters, so a 70-character tooltip
            // keeps only its first 63.
            _notifyIcon.Text = tooltip.Length > 63 ? tooltip.Substring(0, 63) : tooltip;
            // Visibility is set on every update, so a changed tray setting takes effect at the
            // next call; ShowBalloon reads this value.
            _notifyIcon.Visible = CurrentUserSettings.GetShowTrayIconSetting();
            _connectMenuItem.Enabled = state.ShouldControlBeEnabled(DashboardControlEnum.TaskTrayMenu_Connect);
            _disconnectMenuItem.Enabled = state.ShouldControlBeEnabled(DashboardControlEnum.TaskTrayMenu_Disconnect);
            _radioOnOffMenuItem.Enabled = state.ShouldControlBeEnabled(DashboardControlEnum.TaskTrayMenu_RadioOnOff);
        }

        /// <summary>
        /// A disconnect event names its network as the network or as its display item, or not
        /// at all; a balloon is shown for a named network.
        /// </summary>
        private void RegisterForBalloon(string eventName, Func<WiMAXNetwork, string> balloonText)
        {
            Eventing.RegisterForUIEvent(delegate(object sender, object[] args)
            {
                // A disconnect event with no arguments names no network, so it shows no balloon.
                if (args.Length > 0)
                {
                    ShowBalloon(balloonText(NetworkOf(args[0])));
                }
            }, this, eventName);
        }

        private static WiMAXNetwork NetworkOf(object arg)
        {
            NetworkDisplayItem ndi = arg as NetworkDisplayItem;
            // A display item gives its network; any other argument is taken to be the network
            // itself.
            return ndi != null ? ndi.WmxNetwork : (WiMAXNetwork)arg;
        }

        private void ShowBalloon(string text)
        {
            _notifyIcon.BalloonTipText = text;
            // The balloon needs both the notifications setting and a visible icon; otherwise only
            // the text is stored.
            if (CurrentUserSettings.GetShowTaskTrayNotifications() && _notifyIcon.Visible)
            {
                _notifyIcon.ShowBalloonTip(TimerSettings.TaskTrayPopupDialog_ClosePopupTimer_NormalInterval);
            }
        }

        public void Dispose()
        {
            // Removes every UI event handler registered with this object as owner, so that no
            // later event reaches the disposed icon.
            Eventing.DeRegisterAllUIEvents(this);
            _notifyIcon.Dispose();
        }
    }
}
