/*
 * Builds the main window in its constructor: the connection panel, a link below it and the network
 * list panel below that, all placed inside the frame images, plus the tray icon. The window starts
 * expanded. It then registers for the business tier's UI events and refreshes once. The panels and
 * the tray sit in static fields, so other classes reach them through the static properties;
 * building a second Dashboard would replace them. Most events lead to UpdateUI, which refreshes
 * every part. Scan progress goes only to the connection panel and errors open a dialog.
 * OnFormClosed undoes the registrations.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.Dashboard;

namespace AppFramework
{
    /// <summary>
    /// The main window: the connection panel, the network list below it, which the link or a
    /// double click on the title bar shows and hides, and the tray icon. Each UI event that the
    /// business tier raises for the window updates what it concerns.
    /// </summary>
    public class Dashboard : CustomForm, IExpandableForm
    {
        /// <summary>
        /// Static and set only by the constructor; null until the first Dashboard is built.
        /// </summary>
        private static ConnectionPanel _connectionPanel;
        private static NetworkListPanel _networkListPanel;
        private static TaskTray _taskTray;
        private LinkLabel _showHideNetworkListLinkLabel = new LinkLabel();

        public static ConnectionPanel TheConnectionPanel
        {
            get { return _connectionPanel; }
        }

        public static NetworkListPanel TheNetworkListPanel
        {
            get { return _networkListPanel; }
        }

        public static TaskTray TheTaskTray
        {
            get { return _taskTray; }
        }

        public Dashboard()
        {
            FormType = FormTypeEnum.MainApplicationUserResize;
            Text = DashboardStringHelper.GetString("Dashboard_Title");
            BackColor = CustomForm.FormBackColor;

            _connectionPanel = new ConnectionPanel();
            // Offset by the width of the left frame image and the height of the top one, so the
            // panel sits inside the drawn frame.
            _connectionPanel.Location = new Point(ImageHelper.FrameLeftPixel.Width, ImageHelper.FrameTopPixel.Height);
            // Stacks the link just under the connection panel and the list 4 pixels under the
            // link; Expand and Collapse size the window from these positions.
            _showHideNetworkListLinkLabel.Location = new Point(_connectionPanel.Left + 8, _connectionPanel.Bottom);
            _showHideNetworkListLinkLabel.AutoSize = true;
            _showHideNetworkListLinkLabel.LinkClicked += delegate
            {
                // The one link toggles: it hides the list when shown and shows it when hidden.
                if (Expanded)
                {
                    Collapse();
                }
                else
                {
                    Expand();
                }
            };
            _networkListPanel = new NetworkListPanel();
            _networkListPanel.Location = new Point(_connectionPanel.Left, _showHideNetworkListLinkLabel.Bottom + 4);
            Controls.Add(_connectionPanel);
            Controls.Add(_showHideNetworkListLinkLabel);
            Controls.Add(_networkListPanel);
            // The tray must exist before the UpdateUI call at the end, which also updates the
            // tray.
            _taskTray = new TaskTray(this);
            // Comes after the panels are placed, because Expand sizes the window from their
            // positions.
            Expand();

            // A single delegate serves every listed event, so each of them leads to a full
            // refresh.
            Eventing.EventDelegate updateAll = delegate { UpdateUI(); };
            foreach (string eventName in new string[] { "WiMAXUI.OnUpdateDashboardMode", "WiMAXUI.OnStateChange",
                "WiMAXUI.OnMediaStatusChanged", "WiMAXUI.OnIntelCUControlChanged", "WiMAXUI.OnAdapterListChanged",
                "WiMAXUI.OnNetworkListChanged", "WiMAXUI.OnOngoingScanNetworkListChanged", "WiMAXUI.OnProfileListChanged",
                "WiMAXSP.OnIPAddressStateChanged" })
            {
                Eventing.RegisterForUIEvent(updateAll, this, eventName);
            }
            // The first event argument is cast to uint; an argument of another type would throw
            // here.
            Eventing.RegisterForUIEvent(delegate(object sender, object[] args) { _connectionPanel.ShowScanProgress((uint)args[0]); }, this, "WiMAXUI.OnScanProgress");
            Eventing.RegisterForUIEvent(OnError, this, "WiMAXUI.OnError");
            SystemEvents.SessionSwitch += OnSessionSwitch;
            UpdateUI();
        }

        public void Expand()
        {
            Expanded = true;
            _networkListPanel.Visible = true;
            _showHideNetworkListLinkLabel.Text = DashboardStringHelper.GetString("Window_HideNetworkList");
            // The window's rounded shape is made again when it paints; until then the shape of
            // the smaller window would hide the frame around the list.
            Region = null;
            // The width is the panel's right edge plus the right frame image; the height runs to
            // the list's bottom plus the bottom frame image.
            ClientSize = new Size(_connectionPanel.Right + ImageHelper.FrameRightPixel.Width, _networkListPanel.Bottom + ImageHelper.FrameBottomPixel.Height);
        }

        public void Collapse()
        {
            Expanded = false;
            _networkListPanel.Visible = false;
            _showHideNetworkListLinkLabel.Text = DashboardStringHelper.GetString("Window_ShowNetworkList");
            // The window now ends just under the link, plus the bottom frame image's height,
            // leaving the hidden list outside it.
            ClientSize = new Size(_connectionPanel.Right + ImageHelper.FrameRightPixel.Width, _showHideNetworkListLinkLabel.Bottom + ImageHelper.FrameBottomPixel.Height);
        }

        /// <summary>
        /// Brings every part of the window up to the business tier's state.
        /// </summary>
        public void UpdateUI()
        {
            _showHideNetworkListLinkLabel.Enabled = ApplicationState.Singleton.ShouldControlBeEnabled(DashboardControlEnum.Window_ShowHideNetworkListLinkLabel);
            _connectionPanel.UpdateUI();
            // False keeps the user's choice in the list through the refresh.
            _networkListPanel.UpdateUI(false);
            _taskTray.UpdateUI();
        }

        private void OnError(object sender, object[] args)
        {
            // The first argument is read as an int error code and turned into a message; the
            // second is shown as the detail text.
            ErrorHelper.ShowErrorDialog(this, ErrorHelper.TranslateErrorCodeToMessage((int)args[0]), args[1].ToString());
        }

        /// <summary>
        /// The business tier connects by itself only while the user's session is active.
        /// </summary>
        private void OnSessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Reasons that are not listed, such as logon, logoff or remote control, leave the flag
            // as it was.
            if (e.Reason == SessionSwitchReason.SessionLock || e.Reason == SessionSwitchReason.ConsoleDisconnect || e.Reason == SessionSwitchReason.RemoteDisconnect)
            {
                ConnectModeHandler.UserSessionIsActive = false;
            }
            else if (e.Reason == SessionSwitchReason.SessionUnlock || e.Reason == SessionSwitchReason.ConsoleConnect || e.Reason == SessionSwitchReason.RemoteConnect)
            {
                ConnectModeHandler.UserSessionIsActive = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // SystemEvents is static and would keep a reference to this form, so the handler is
            // taken off before the form goes.
            SystemEvents.SessionSwitch -= OnSessionSwitch;
            Eventing.DeRegisterAllUIEvents(this);
            // Disposing the tray removes its icon along with the window.
            _taskTray.Dispose();
            base.OnFormClosed(e);
        }
    }
}
