/*
 * Shows the details of the current connection in a user control: the network name, connection
 * time, frequency, byte and packet counts, RSSI, CINR and transmit power. Each value has a caption
 * label and a value label. The constructor only builds the controls and loads their captions.
 * InitPanel then subscribes to network list changes, creates two Windows Forms timers and calls
 * UpdateUI, which checks the connected network count and either writes "not connected" everywhere
 * and stops both timers, or fills every value and starts them. While connected, one timer
 * refreshes only the connection time and the other polls the connected network for everything
 * else; CleanUp unsubscribes and stops both, and needs InitPanel to have run first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;
using Intel.Mobile.WiMAXCU.UI.Dashboard.Properties;



namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The current connection tab page.
    /// </summary>
    public class CurrentConnectionTabPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The plain Labels hold captions that are set once at construction, while the
        /// rounded-corner labels are the value fields that UpdateUI and the two tick handlers keep
        /// rewriting.
        /// </summary>
        private System.Windows.Forms.Panel CurrentConnectionTabPanel_MainPanel;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator CurrentConnectionTabPanel_ConnectedNetworkSeparator;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_FreqChannelLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_ConnectionTimeLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_BytesReceivedLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_BytesSentLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator CurrentConnectionTabPanel_DataTransferredSeparator;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_NameLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_BytesReceivedValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_BytesSentValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_FreqChannelValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_ConnectionTimeValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_NameValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_TransmitPowerValueLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_TransmitPowerLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_CINRValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_RSSIValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_PacketsReceivedValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners CurrentConnectionTabPanel_PacketsSentValueLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_CINRLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_RSSILbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_PacketsReceivedLbl;
        private System.Windows.Forms.Label CurrentConnectionTabPanel_PacketsSentLbl;

        /// <summary>
        /// Only stored and returned through ParentPanel; no other code in this class reads it.
        /// </summary>
        private DetailedInformationPanel _parentPanel;
        /// <summary>
        /// Null until CreateTimers runs. A Windows Forms timer raises Tick on the UI thread, so its
        /// handler can write to the labels directly.
        /// </summary>
        private System.Windows.Forms.Timer _updateTimeTimer;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator CurrentConnectionTabPanel_NetworkStatisticsSeparator;
        /// <summary>
        /// Also null until CreateTimers runs, and like the time timer it ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer _updateNetworkStatsTimer;

        /// <summary>
        /// Read only once, in CreateTimers, for the statistics polling interval; a change to that
        /// setting after the timer exists does not reach it.
        /// </summary>
        private Settings _settings = new Settings();

        /// <summary>
        /// Construction neither subscribes to events nor creates timers, so the value labels keep
        /// their resource text and nothing refreshes until InitPanel is called.
        /// </summary>
        public CurrentConnectionTabPanel()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the controls exist and their resource settings are
            // applied before the texts are replaced.
            CustomInitializeComponents();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is released on managed disposal; when disposing is
            // false, only the base class cleanup runs.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrentConnectionTabPanel));
            this.CurrentConnectionTabPanel_MainPanel = new System.Windows.Forms.Panel();
            this.CurrentConnectionTabPanel_NetworkStatisticsSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_TransmitPowerLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_CINRValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_RSSIValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_CINRLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_RSSILbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_PacketsSentValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_PacketsReceivedLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_PacketsSentLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_BytesSentValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_FreqChannelValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_NameValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.CurrentConnectionTabPanel_NameLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_ConnectedNetworkSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.CurrentConnectionTabPanel_FreqChannelLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_ConnectionTimeLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_BytesReceivedLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_BytesSentLbl = new System.Windows.Forms.Label();
            this.CurrentConnectionTabPanel_DataTransferredSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.CurrentConnectionTabPanel_MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CurrentConnectionTabPanel_MainPanel
            // 
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_NetworkStatisticsSeparator);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_TransmitPowerValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_TransmitPowerLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_CINRValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_RSSIValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_CINRLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_RSSILbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_PacketsReceivedValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_PacketsSentValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_PacketsReceivedLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_PacketsSentLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_BytesReceivedValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_BytesSentValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_FreqChannelValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_ConnectionTimeValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_NameValueLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_NameLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_ConnectedNetworkSeparator);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_FreqChannelLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_ConnectionTimeLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_BytesReceivedLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_BytesSentLbl);
            this.CurrentConnectionTabPanel_MainPanel.Controls.Add(this.CurrentConnectionTabPanel_DataTransferredSeparator);
            resources.ApplyResources(this.CurrentConnectionTabPanel_MainPanel, "CurrentConnectionTabPanel_MainPanel");
            this.CurrentConnectionTabPanel_MainPanel.Name = "CurrentConnectionTabPanel_MainPanel";
            // 
            // CurrentConnectionTabPanel_NetworkStatisticsSeparator
            // 
            this.CurrentConnectionTabPanel_NetworkStatisticsSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.CurrentConnectionTabPanel_NetworkStatisticsSeparator, "CurrentConnectionTabPanel_NetworkStatisticsSeparator");
            this.CurrentConnectionTabPanel_NetworkStatisticsSeparator.Name = "CurrentConnectionTabPanel_NetworkStatisticsSeparator";
            this.CurrentConnectionTabPanel_NetworkStatisticsSeparator.TabStop = false;
            // 
            // CurrentConnectionTabPanel_TransmitPowerValueLbl
            // 
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_TransmitPowerValueLbl, "CurrentConnectionTabPanel_TransmitPowerValueLbl");
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl.Name = "CurrentConnectionTabPanel_TransmitPowerValueLbl";
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_TransmitPowerValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_TransmitPowerLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_TransmitPowerLbl, "CurrentConnectionTabPanel_TransmitPowerLbl");
            this.CurrentConnectionTabPanel_TransmitPowerLbl.Name = "CurrentConnectionTabPanel_TransmitPowerLbl";
            // 
            // CurrentConnectionTabPanel_CINRValueLbl
            // 
            this.CurrentConnectionTabPanel_CINRValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_CINRValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_CINRValueLbl, "CurrentConnectionTabPanel_CINRValueLbl");
            this.CurrentConnectionTabPanel_CINRValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_CINRValueLbl.Name = "CurrentConnectionTabPanel_CINRValueLbl";
            this.CurrentConnectionTabPanel_CINRValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_CINRValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_RSSIValueLbl
            // 
            this.CurrentConnectionTabPanel_RSSIValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_RSSIValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_RSSIValueLbl, "CurrentConnectionTabPanel_RSSIValueLbl");
            this.CurrentConnectionTabPanel_RSSIValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_RSSIValueLbl.Name = "CurrentConnectionTabPanel_RSSIValueLbl";
            this.CurrentConnectionTabPanel_RSSIValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_RSSIValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_CINRLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_CINRLbl, "CurrentConnectionTabPanel_CINRLbl");
            this.CurrentConnectionTabPanel_CINRLbl.Name = "CurrentConnectionTabPanel_CINRLbl";
            // 
            // CurrentConnectionTabPanel_RSSILbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_RSSILbl, "CurrentConnectionTabPanel_RSSILbl");
            this.CurrentConnectionTabPanel_RSSILbl.Name = "CurrentConnectionTabPanel_RSSILbl";
            // 
            // CurrentConnectionTabPanel_PacketsReceivedValueLbl
            // 
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_PacketsReceivedValueLbl, "CurrentConnectionTabPanel_PacketsReceivedValueLbl");
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl.Name = "CurrentConnectionTabPanel_PacketsReceivedValueLbl";
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_PacketsReceivedValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_PacketsSentValueLbl
            // 
            this.CurrentConnectionTabPanel_PacketsSentValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_PacketsSentValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_PacketsSentValueLbl, "CurrentConnectionTabPanel_PacketsSentValueLbl");
            this.CurrentConnectionTabPanel_PacketsSentValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_PacketsSentValueLbl.Name = "CurrentConnectionTabPanel_PacketsSentValueLbl";
            this.CurrentConnectionTabPanel_PacketsSentValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_PacketsSentValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_PacketsReceivedLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_PacketsReceivedLbl, "CurrentConnectionTabPanel_PacketsReceivedLbl");
            this.CurrentConnectionTabPanel_PacketsReceivedLbl.Name = "CurrentConnectionTabPanel_PacketsReceivedLbl";
            // 
            // CurrentConnectionTabPanel_PacketsSentLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_PacketsSentLbl, "CurrentConnectionTabPanel_PacketsSentLbl");
            this.CurrentConnectionTabPanel_PacketsSentLbl.Name = "CurrentConnectionTabPanel_PacketsSentLbl";
            // 
            // CurrentConnectionTabPanel_BytesReceivedValueLbl
            // 
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_BytesReceivedValueLbl, "CurrentConnectionTabPanel_BytesReceivedValueLbl");
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl.Name = "CurrentConnectionTabPanel_BytesReceivedValueLbl";
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_BytesReceivedValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_BytesSentValueLbl
            // 
            this.CurrentConnectionTabPanel_BytesSentValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_BytesSentValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_BytesSentValueLbl, "CurrentConnectionTabPanel_BytesSentValueLbl");
            this.CurrentConnectionTabPanel_BytesSentValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_BytesSentValueLbl.Name = "CurrentConnectionTabPanel_BytesSentValueLbl";
            this.CurrentConnectionTabPanel_BytesSentValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_BytesSentValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_FreqChannelValueLbl
            // 
            this.CurrentConnectionTabPanel_FreqChannelValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_FreqChannelValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_FreqChannelValueLbl, "CurrentConnectionTabPanel_FreqChannelValueLbl");
            this.CurrentConnectionTabPanel_FreqChannelValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_FreqChannelValueLbl.Name = "CurrentConnectionTabPanel_FreqChannelValueLbl";
            this.CurrentConnectionTabPanel_FreqChannelValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_FreqChannelValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_ConnectionTimeValueLbl
            // 
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_ConnectionTimeValueLbl, "CurrentConnectionTabPanel_ConnectionTimeValueLbl");
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl.Name = "CurrentConnectionTabPanel_ConnectionTimeValueLbl";
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_ConnectionTimeValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_NameValueLbl
            // 
            this.CurrentConnectionTabPanel_NameValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.CurrentConnectionTabPanel_NameValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(210)), ((System.Byte)(234)), ((System.Byte)(251)));
            resources.ApplyResources(this.CurrentConnectionTabPanel_NameValueLbl, "CurrentConnectionTabPanel_NameValueLbl");
            this.CurrentConnectionTabPanel_NameValueLbl.Icon = null;
            this.CurrentConnectionTabPanel_NameValueLbl.Name = "CurrentConnectionTabPanel_NameValueLbl";
            this.CurrentConnectionTabPanel_NameValueLbl.TabStop = false;
            this.CurrentConnectionTabPanel_NameValueLbl.UniqueID = -1;
            // 
            // CurrentConnectionTabPanel_NameLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_NameLbl, "CurrentConnectionTabPanel_NameLbl");
            this.CurrentConnectionTabPanel_NameLbl.Name = "CurrentConnectionTabPanel_NameLbl";
            // 
            // CurrentConnectionTabPanel_ConnectedNetworkSeparator
            // 
            this.CurrentConnectionTabPanel_ConnectedNetworkSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.CurrentConnectionTabPanel_ConnectedNetworkSeparator, "CurrentConnectionTabPanel_ConnectedNetworkSeparator");
            this.CurrentConnectionTabPanel_ConnectedNetworkSeparator.Name = "CurrentConnectionTabPanel_ConnectedNetworkSeparator";
            this.CurrentConnectionTabPanel_ConnectedNetworkSeparator.TabStop = false;
            // 
            // CurrentConnectionTabPanel_FreqChannelLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_FreqChannelLbl, "CurrentConnectionTabPanel_FreqChannelLbl");
            this.CurrentConnectionTabPanel_FreqChannelLbl.Name = "CurrentConnectionTabPanel_FreqChannelLbl";
            // 
            // CurrentConnectionTabPanel_ConnectionTimeLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_ConnectionTimeLbl, "CurrentConnectionTabPanel_ConnectionTimeLbl");
            this.CurrentConnectionTabPanel_ConnectionTimeLbl.Name = "CurrentConnectionTabPanel_ConnectionTimeLbl";
            // 
            // CurrentConnectionTabPanel_BytesReceivedLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_BytesReceivedLbl, "CurrentConnectionTabPanel_BytesReceivedLbl");
            this.CurrentConnectionTabPanel_BytesReceivedLbl.Name = "CurrentConnectionTabPanel_BytesReceivedLbl";
            // 
            // CurrentConnectionTabPanel_BytesSentLbl
            // 
            resources.ApplyResources(this.CurrentConnectionTabPanel_BytesSentLbl, "CurrentConnectionTabPanel_BytesSentLbl");
            this.CurrentConnectionTabPanel_BytesSentLbl.Name = "CurrentConnectionTabPanel_BytesSentLbl";
            // 
            // CurrentConnectionTabPanel_DataTransferredSeparator
            // 
            this.CurrentConnectionTabPanel_DataTransferredSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.CurrentConnectionTabPanel_DataTransferredSeparator, "CurrentConnectionTabPanel_DataTransferredSeparator");
            this.CurrentConnectionTabPanel_DataTransferredSeparator.Name = "CurrentConnectionTabPanel_DataTransferredSeparator";
            this.CurrentConnectionTabPanel_DataTransferredSeparator.TabStop = false;
            // 
            // CurrentConnectionTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.CurrentConnectionTabPanel_MainPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "CurrentConnectionTabPanel";
            this.CurrentConnectionTabPanel_MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A plain accessor over _parentPanel with no checks, so null is accepted and returned as
        /// is.
        /// </summary>
        public DetailedInformationPanel ParentPanel
        {
            get
            {
                return _parentPanel;
            }
            set
            {
                _parentPanel = value;
            }
        }

        /// <summary>
        /// After CleanUp this can be called again: the existing timers are reused, and UpdateUI
        /// starts them again if a network is still connected.
        /// </summary>
        public void InitPanel()
        {
            // Events are registered before the first refresh, so a network list change after this
            // point triggers UpdateUI again.
            RegisterForEvents();
            // Must come before UpdateUI, which starts or stops these timers.
            CreateTimers();

            UpdateUI();
        }

        /// <summary>
        /// Stopping the timers does not remove their Tick handlers, so a later InitPanel can
        /// restart the same timer objects.
        /// </summary>
        public void CleanUp()
        {
            UnregisterForEvents();
            // This expects InitPanel to have run, because the timers are only created there.
            _updateTimeTimer.Stop();
            _updateNetworkStatsTimer.Stop();
        }

        /// <summary>
        /// Any change to the network list rechecks connected state, which switches between the
        /// connected and "not connected" displays and starts or stops the timers.
        /// </summary>
        private void OnNetworkListChanged(object sender, object[] eventArgs)
        {
            // The sender and arguments are ignored; the result depends only on the connected
            // network count at the moment the event arrives.
            UpdateUI();
        }

        private void CreateTimers()
        {
            // The null checks let InitPanel run more than once without creating extra timers or
            // adding a second Tick handler to either one.
            if (_updateTimeTimer == null)
            {
                _updateTimeTimer = new System.Windows.Forms.Timer();
                // The connection time has its own one second timer so its display advances every
                // second, independently of the statistics poll.
                _updateTimeTimer.Interval = TimerSettings.ConnectionSubDetailUptime_UpdateTimeConnectedTimer_Interval;
                _updateTimeTimer.Tick += new EventHandler(OnUpdateTimeTick);
            }
            if (_updateNetworkStatsTimer == null)
            {
                _updateNetworkStatsTimer = new System.Windows.Forms.Timer();
                // The polling interval comes from application settings. Windows Forms timers
                // reject an interval of zero or less, so that setting must be positive.
                _updateNetworkStatsTimer.Interval = _settings.App_CurrConnectionInfoPollingIntervalInMilliSeconds;
                _updateNetworkStatsTimer.Tick += new EventHandler(OnUpdateNetworkStatsTick);
            }
        }

        /// <summary>
        /// This class keeps no elapsed count of its own; each tick replaces the label text with
        /// whatever GetTimeToDisplay returns at that moment.
        /// </summary>
        private void OnUpdateTimeTick(object sender, EventArgs e)
        {
            UpdateTime();
        }

        /// <summary>
        /// A statistics tick never touches the connection time label, which has its own timer.
        /// </summary>
        private void OnUpdateNetworkStatsTick(object sender, EventArgs e)
        {
            UpdateAllValuesExceptTime();
        }

        /// <summary>
        /// Captions and separator titles are looked up by each control's own name and overwrite any
        /// text set from resources, while the value labels are left for UpdateUI. The resize call
        /// comes last because it measures the final caption texts, and it is not called again when
        /// the value texts change later.
        /// </summary>
        private void CustomInitializeComponents()
        {
            // Set all of the label texts.
            this.CurrentConnectionTabPanel_BytesReceivedLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_BytesReceivedLbl");
            this.CurrentConnectionTabPanel_BytesSentLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_BytesSentLbl");
            this.CurrentConnectionTabPanel_ConnectionTimeLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_ConnectionTimeLbl");
            this.CurrentConnectionTabPanel_DataTransferredSeparator.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_DataTransferredSeparator");
            this.CurrentConnectionTabPanel_FreqChannelLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_FreqChannelLbl");
            this.CurrentConnectionTabPanel_NameLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NameLbl");
            this.CurrentConnectionTabPanel_ConnectedNetworkSeparator.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_ConnectedNetworkSeparator");
            this.CurrentConnectionTabPanel_NetworkStatisticsSeparator.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NetworkStatisticsSeparator");
            this.CurrentConnectionTabPanel_PacketsReceivedLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_PacketsReceivedLbl");
            this.CurrentConnectionTabPanel_PacketsSentLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_PacketsSentLbl");
            this.CurrentConnectionTabPanel_CINRLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_CINRLbl");
            this.CurrentConnectionTabPanel_RSSILbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_RSSILbl");
            this.CurrentConnectionTabPanel_TransmitPowerLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_TransmitPowerLbl");

            //used to resize all the customized labels to accomodate to the actual text width
            SizeHelper.ResizeCustomControls(this.Controls);
        }

        /// <summary>
        /// This control is passed as the owner, the same object that UnregisterForEvents hands to
        /// DeRegisterAllUIEvents.
        /// </summary>
        private void RegisterForEvents()
        {
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnNetworkListChanged), this, "WiMAXUI.OnNetworkListChanged");
        }

        private void UnregisterForEvents()
        {
            // This removes every UI event registered for this control, not only the network list
            // subscription made in RegisterForEvents.
            Eventing.DeRegisterAllUIEvents(this);
        }

        /// <summary>
        /// The connection time label is only ever set from here or by the "not connected" text.
        /// </summary>
        private void UpdateTime()
        {
            CurrentConnectionTabPanel_ConnectionTimeValueLbl.Text = ConnectionSubDetailUptime.GetTimeToDisplay();
        }

        private void UpdateUI()
        {
            // This starts or stops the timers, so CreateTimers must have run first or this throws
            // on a null timer.
            if (NetworkHandler.ConnectedNetworks.Count == 0)
            {
                UpdateForNonConnectedNetwork();
                // Both timers stop while disconnected. Otherwise the one second tick would
                // overwrite the "not connected" text in the connection time label.
                _updateTimeTimer.Stop();
                _updateNetworkStatsTimer.Stop();
            }
            else
            {
                // The labels are filled before the timers start, so the display is complete at
                // once instead of showing old text until the first tick. Repeated network list
                // events while connected call Start on timers that are already running, and they
                // simply stay enabled.
                UpdateForConnectedNetwork();
                _updateTimeTimer.Start();
                _updateNetworkStatsTimer.Start();
            }
        }

        /// <summary>
        /// The connected path only starts the timers after this text is replaced, so while
        /// disconnected nothing else writes to these labels.
        /// </summary>
        private void UpdateForNonConnectedNetwork()
        {
            // Update all values to show that there is no connection.
            CurrentConnectionTabPanel_BytesReceivedValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_BytesSentValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_ConnectionTimeValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_NameValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_FreqChannelValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_PacketsSentValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_PacketsReceivedValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_RSSIValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_TransmitPowerValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
            CurrentConnectionTabPanel_CINRValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_NotConnected");
        }

        /// <summary>
        /// Called only from the connected branch of UpdateUI, which runs when InitPanel is called
        /// or the network list changes.
        /// </summary>
        private void UpdateForConnectedNetwork()
        {
            // Refreshes the statistics first and then the time, so one call brings every value
            // label up to date at once.
            UpdateAllValuesExceptTime();
            UpdateTime();
        }
        
        /// <summary>
        /// Shared by the statistics tick and UpdateForConnectedNetwork. The connected network is
        /// fetched again on every call, so each refresh shows the values from that lookup, and no
        /// totals are kept in this class.
        /// </summary>
        private void UpdateAllValuesExceptTime()
        {
            // A stats tick can arrive after the last network is gone but before UpdateUI stops the
            // timers. In that case nothing is changed and the labels keep their last text until
            // UpdateUI runs.
            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                // Starts as null, so if the lookup leaves the reference unassigned, the null
                // checks below send the call to the fallback branch.
                NetworkDisplayItem networkDisplayItem = null;
                // The return code and the item are checked separately. A non-zero code always
                // means the fallback branch, but a name returned with that code is still shown
                // there.
                int connOverviewRetCode = NetworkHandler.Singleton.GetConnectedNetwork( ref networkDisplayItem );
                // Live values are shown only when the lookup returned 0 and at least one of CINR,
                // RSSI, frequency or power is non-zero. All four at zero counts as no data, even
                // if the byte and packet counters are non-zero.
                if (connOverviewRetCode == 0 &&
                    networkDisplayItem != null &&
                    networkDisplayItem.WmxNetwork != null &&
                    (networkDisplayItem.WmxNetwork.CINR != 0 || networkDisplayItem.WmxNetwork.RSSI != 0 || networkDisplayItem.WmxNetwork.Frequency != 0 || networkDisplayItem.WmxNetwork.Power != 0))
                {
                    // The same length limit is passed in the fallback branch below. Keep the two
                    // in step so the name does not change width between paths.
                    CurrentConnectionTabPanel_NameValueLbl.Text = NetworkDisplayItem.ShortenNetworkName(18, networkDisplayItem.NetworkName);
                    // The formatting of bytes, frequency, packets, RSSI, power and CINR is all
                    // done by WiMAXDisplayService; this method only chooses which field goes into
                    // which label.
                    CurrentConnectionTabPanel_BytesReceivedValueLbl.Text = WiMAXDisplayService.Singleton.GetBytesDisplayText(networkDisplayItem.WmxNetwork.BytesReceived);
                    CurrentConnectionTabPanel_BytesSentValueLbl.Text = WiMAXDisplayService.Singleton.GetBytesDisplayText(networkDisplayItem.WmxNetwork.BytesSent);
                    CurrentConnectionTabPanel_FreqChannelValueLbl.Text = WiMAXDisplayService.Singleton.GetFrequencyDisplayText(networkDisplayItem.WmxNetwork.Frequency);
                    CurrentConnectionTabPanel_PacketsSentValueLbl.Text = WiMAXDisplayService.Singleton.GetPacketsDisplayText(networkDisplayItem.WmxNetwork.PacketsSent);
                    CurrentConnectionTabPanel_PacketsReceivedValueLbl.Text = WiMAXDisplayService.Singleton.GetPacketsDisplayText(networkDisplayItem.WmxNetwork.PacketsReceived);
                    CurrentConnectionTabPanel_RSSIValueLbl.Text = WiMAXDisplayService.Singleton.GetRSSIDisplayText(networkDisplayItem.WmxNetwork.RSSI);
                    CurrentConnectionTabPanel_TransmitPowerValueLbl.Text = WiMAXDisplayService.Singleton.GetTransmitPowerDisplayText(networkDisplayItem.WmxNetwork.Power);
                    CurrentConnectionTabPanel_CINRValueLbl.Text = WiMAXDisplayService.Singleton.GetCINRDisplayText(networkDisplayItem.WmxNetwork.CINR);
                }
                else
                {
                    // On this fallback path the name is still shown when the lookup gave one.
                    // Every other value shows "not available". The connection time label is not
                    // touched here and keeps following its own timer.
                    if (networkDisplayItem != null && networkDisplayItem.WmxNetwork != null && !string.IsNullOrEmpty(networkDisplayItem.NetworkName))
                    {
                        // For example, a return code of 0 with CINR, RSSI, Frequency and Power all
                        // 0 and a non-empty name lands here. The shortened name is shown, and
                        // every other value below reads "not available".
                        this.CurrentConnectionTabPanel_NameValueLbl.Text = NetworkDisplayItem.ShortenNetworkName(18, networkDisplayItem.NetworkName);
                    }
                    else
                    {
                        // This covers a null item, a null WmxNetwork, and a null or empty name.
                        // For example, a failed lookup that leaves the item null shows "not
                        // available" for the name as well.
                        this.CurrentConnectionTabPanel_NameValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    }

                    // These eight labels match the eight set in the success branch after the name.
                    // A value label added to one branch needs a matching line in the other, or it
                    // keeps stale text when the display switches paths.
                    CurrentConnectionTabPanel_BytesReceivedValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_BytesSentValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_FreqChannelValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_PacketsSentValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_PacketsReceivedValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_RSSIValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_TransmitPowerValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                    CurrentConnectionTabPanel_CINRValueLbl.Text = DetailedInformationDlgStringHelper.GetString("CurrentConnectionTabPanel_InformationNotAvailable");
                }
            }
        }
    }
}
