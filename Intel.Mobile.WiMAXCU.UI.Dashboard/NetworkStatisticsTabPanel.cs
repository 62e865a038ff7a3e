/*
 * Shows statistics for the connected WiMAX network in a Windows Forms user control: name,
 * connection time, bytes and packets sent and received, frequency, RSSI, CINR and transmit power.
 * The constructor builds the layout, sets accessible names and localized captions, and sends four
 * UI events to one handler. The handler only acts after the parent has called InitPanel. UpdateUI
 * then chooses one of three states: information not available, not connected, or connected. Only
 * the connected state starts two timers, one refreshing the connection time and one polling the
 * other values. Leaving that state, DialogClosedCleanup or CleanUp stops and discards both timers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;

using EventDelegate = Intel.Mobile.WiMAXCU.Common.Eventing.EventDelegate;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public class NetworkStatisticsTabPanel : UserControl
    {
        /// <summary>
        /// Source of the polling interval for the statistics timer; read each time StartTimers
        /// creates that timer.
        /// </summary>
        Properties.Settings _settings = new WiMAXCU.UI.Dashboard.Properties.Settings();
        private System.ComponentModel.Container components;
        private System.Windows.Forms.Panel NetworkStatisticsTabPanel_MainPanel;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator NetworkStatisticsTabPanel_ConnectedNetworkSeparator;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_FreqChannelLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_ConnectionTimeLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_BytesReceivedLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_BytesSentLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator NetworkStatisticsTabPanel_DataTransferredSeparator;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_NameLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_BytesReceivedValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_BytesSentValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_FreqChannelValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_ConnectionTimeValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_NameValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_TransmitPowerValueLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_TransmitPowerLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_CINRValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_RSSIValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_PacketsReceivedValueLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners NetworkStatisticsTabPanel_PacketsSentValueLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_CINRLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_RSSILbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_PacketsReceivedLbl;
        private System.Windows.Forms.Label NetworkStatisticsTabPanel_PacketsSentLbl;
        private AdvancedPanel _parentPanel = null;
        /// <summary>
        /// Null whenever the time display is not running. StartTimers creates it only while null,
        /// and StopTimers sets it back to null so the next connected update can build a fresh one.
        /// </summary>
        private System.Windows.Forms.Timer _updateTimeTimer;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator NetworkStatisticsTabPanel_NetworkStatisticsSeparator;
        /// <summary>
        /// Polls every value except connection time. It follows the same null-means-stopped rule as
        /// the time timer.
        /// </summary>
        private System.Windows.Forms.Timer _updateNetworkStatsTimer;
        /// <summary>
        /// Gate for event callbacks. InitPanel sets it true, and DialogClosedCleanup and CleanUp
        /// set it false, so events arriving while the dialog is closed cause no label writes and
        /// cannot start timers.
        /// </summary>
        private bool _advancedDlgOpen = false;

        public NetworkStatisticsTabPanel()
        {
            // Must run first, because every later step writes to controls that are created here.
            InitializeComponent();

            // Assigns accessible names and localized captions to the controls created above. The
            // value labels get no text here; the update methods fill them.
            CustomInitializeComponents();

            // Registered last. Until InitPanel sets _advancedDlgOpen, these callbacks return
            // without touching the UI.
            RegisterForEvents();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkStatisticsTabPanel));
            this.NetworkStatisticsTabPanel_MainPanel = new System.Windows.Forms.Panel();
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_TransmitPowerLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_CINRValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_RSSIValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_CINRLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_RSSILbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_PacketsReceivedLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_PacketsSentLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_BytesSentValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_NameValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.NetworkStatisticsTabPanel_NameLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.NetworkStatisticsTabPanel_FreqChannelLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_ConnectionTimeLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_BytesReceivedLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_BytesSentLbl = new System.Windows.Forms.Label();
            this.NetworkStatisticsTabPanel_DataTransferredSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.NetworkStatisticsTabPanel_MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // NetworkStatisticsTabPanel_MainPanel
            // 
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_TransmitPowerValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_TransmitPowerLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_CINRValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_RSSIValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_CINRLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_RSSILbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_PacketsSentValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_PacketsReceivedLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_PacketsSentLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_BytesReceivedValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_BytesSentValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_FreqChannelValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_NameValueLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_NameLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_FreqChannelLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_ConnectionTimeLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_BytesReceivedLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_BytesSentLbl);
            this.NetworkStatisticsTabPanel_MainPanel.Controls.Add(this.NetworkStatisticsTabPanel_DataTransferredSeparator);
            resources.ApplyResources(this.NetworkStatisticsTabPanel_MainPanel, "NetworkStatisticsTabPanel_MainPanel");
            this.NetworkStatisticsTabPanel_MainPanel.Name = "NetworkStatisticsTabPanel_MainPanel";
            // 
            // NetworkStatisticsTabPanel_NetworkStatisticsSeparator
            // 
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator, "NetworkStatisticsTabPanel_NetworkStatisticsSeparator");
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator.Name = "NetworkStatisticsTabPanel_NetworkStatisticsSeparator";
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator.TabStop = false;
            // 
            // NetworkStatisticsTabPanel_TransmitPowerValueLbl
            // 
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_TransmitPowerValueLbl, "NetworkStatisticsTabPanel_TransmitPowerValueLbl");
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.Name = "NetworkStatisticsTabPanel_TransmitPowerValueLbl";
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_TransmitPowerLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_TransmitPowerLbl, "NetworkStatisticsTabPanel_TransmitPowerLbl");
            this.NetworkStatisticsTabPanel_TransmitPowerLbl.Name = "NetworkStatisticsTabPanel_TransmitPowerLbl";
            // 
            // NetworkStatisticsTabPanel_CINRValueLbl
            // 
            this.NetworkStatisticsTabPanel_CINRValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_CINRValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_CINRValueLbl, "NetworkStatisticsTabPanel_CINRValueLbl");
            this.NetworkStatisticsTabPanel_CINRValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_CINRValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_CINRValueLbl.Name = "NetworkStatisticsTabPanel_CINRValueLbl";
            this.NetworkStatisticsTabPanel_CINRValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_CINRValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_RSSIValueLbl
            // 
            this.NetworkStatisticsTabPanel_RSSIValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_RSSIValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_RSSIValueLbl, "NetworkStatisticsTabPanel_RSSIValueLbl");
            this.NetworkStatisticsTabPanel_RSSIValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_RSSIValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_RSSIValueLbl.Name = "NetworkStatisticsTabPanel_RSSIValueLbl";
            this.NetworkStatisticsTabPanel_RSSIValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_RSSIValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_CINRLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_CINRLbl, "NetworkStatisticsTabPanel_CINRLbl");
            this.NetworkStatisticsTabPanel_CINRLbl.Name = "NetworkStatisticsTabPanel_CINRLbl";
            // 
            // NetworkStatisticsTabPanel_RSSILbl
            // 
            this.NetworkStatisticsTabPanel_RSSILbl.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.NetworkStatisticsTabPanel_RSSILbl, "NetworkStatisticsTabPanel_RSSILbl");
            this.NetworkStatisticsTabPanel_RSSILbl.Name = "NetworkStatisticsTabPanel_RSSILbl";
            // 
            // NetworkStatisticsTabPanel_PacketsReceivedValueLbl
            // 
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl, "NetworkStatisticsTabPanel_PacketsReceivedValueLbl");
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.Name = "NetworkStatisticsTabPanel_PacketsReceivedValueLbl";
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_PacketsSentValueLbl
            // 
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_PacketsSentValueLbl, "NetworkStatisticsTabPanel_PacketsSentValueLbl");
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.Name = "NetworkStatisticsTabPanel_PacketsSentValueLbl";
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_PacketsReceivedLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_PacketsReceivedLbl, "NetworkStatisticsTabPanel_PacketsReceivedLbl");
            this.NetworkStatisticsTabPanel_PacketsReceivedLbl.Name = "NetworkStatisticsTabPanel_PacketsReceivedLbl";
            // 
            // NetworkStatisticsTabPanel_PacketsSentLbl
            // 
            this.NetworkStatisticsTabPanel_PacketsSentLbl.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this.NetworkStatisticsTabPanel_PacketsSentLbl, "NetworkStatisticsTabPanel_PacketsSentLbl");
            this.NetworkStatisticsTabPanel_PacketsSentLbl.Name = "NetworkStatisticsTabPanel_PacketsSentLbl";
            // 
            // NetworkStatisticsTabPanel_BytesReceivedValueLbl
            // 
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_BytesReceivedValueLbl, "NetworkStatisticsTabPanel_BytesReceivedValueLbl");
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.Name = "NetworkStatisticsTabPanel_BytesReceivedValueLbl";
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_BytesSentValueLbl
            // 
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_BytesSentValueLbl, "NetworkStatisticsTabPanel_BytesSentValueLbl");
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.Name = "NetworkStatisticsTabPanel_BytesSentValueLbl";
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_FreqChannelValueLbl
            // 
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_FreqChannelValueLbl, "NetworkStatisticsTabPanel_FreqChannelValueLbl");
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.Name = "NetworkStatisticsTabPanel_FreqChannelValueLbl";
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_ConnectionTimeValueLbl
            // 
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl, "NetworkStatisticsTabPanel_ConnectionTimeValueLbl");
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.Name = "NetworkStatisticsTabPanel_ConnectionTimeValueLbl";
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_NameValueLbl
            // 
            this.NetworkStatisticsTabPanel_NameValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.NetworkStatisticsTabPanel_NameValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            resources.ApplyResources(this.NetworkStatisticsTabPanel_NameValueLbl, "NetworkStatisticsTabPanel_NameValueLbl");
            this.NetworkStatisticsTabPanel_NameValueLbl.ForeColor = System.Drawing.Color.Black;
            this.NetworkStatisticsTabPanel_NameValueLbl.Icon = null;
            this.NetworkStatisticsTabPanel_NameValueLbl.Name = "NetworkStatisticsTabPanel_NameValueLbl";
            this.NetworkStatisticsTabPanel_NameValueLbl.TabStop = false;
            this.NetworkStatisticsTabPanel_NameValueLbl.UniqueID = -1;
            // 
            // NetworkStatisticsTabPanel_NameLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_NameLbl, "NetworkStatisticsTabPanel_NameLbl");
            this.NetworkStatisticsTabPanel_NameLbl.Name = "NetworkStatisticsTabPanel_NameLbl";
            // 
            // NetworkStatisticsTabPanel_ConnectedNetworkSeparator
            // 
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator, "NetworkStatisticsTabPanel_ConnectedNetworkSeparator");
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator.Name = "NetworkStatisticsTabPanel_ConnectedNetworkSeparator";
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator.TabStop = false;
            // 
            // NetworkStatisticsTabPanel_FreqChannelLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_FreqChannelLbl, "NetworkStatisticsTabPanel_FreqChannelLbl");
            this.NetworkStatisticsTabPanel_FreqChannelLbl.Name = "NetworkStatisticsTabPanel_FreqChannelLbl";
            // 
            // NetworkStatisticsTabPanel_ConnectionTimeLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_ConnectionTimeLbl, "NetworkStatisticsTabPanel_ConnectionTimeLbl");
            this.NetworkStatisticsTabPanel_ConnectionTimeLbl.Name = "NetworkStatisticsTabPanel_ConnectionTimeLbl";
            // 
            // NetworkStatisticsTabPanel_BytesReceivedLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_BytesReceivedLbl, "NetworkStatisticsTabPanel_BytesReceivedLbl");
            this.NetworkStatisticsTabPanel_BytesReceivedLbl.Name = "NetworkStatisticsTabPanel_BytesReceivedLbl";
            // 
            // NetworkStatisticsTabPanel_BytesSentLbl
            // 
            resources.ApplyResources(this.NetworkStatisticsTabPanel_BytesSentLbl, "NetworkStatisticsTabPanel_BytesSentLbl");
            this.NetworkStatisticsTabPanel_BytesSentLbl.Name = "NetworkStatisticsTabPanel_BytesSentLbl";
            // 
            // NetworkStatisticsTabPanel_DataTransferredSeparator
            // 
            this.NetworkStatisticsTabPanel_DataTransferredSeparator.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.NetworkStatisticsTabPanel_DataTransferredSeparator, "NetworkStatisticsTabPanel_DataTransferredSeparator");
            this.NetworkStatisticsTabPanel_DataTransferredSeparator.Name = "NetworkStatisticsTabPanel_DataTransferredSeparator";
            this.NetworkStatisticsTabPanel_DataTransferredSeparator.TabStop = false;
            // 
            // NetworkStatisticsTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.NetworkStatisticsTabPanel_MainPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "NetworkStatisticsTabPanel";
            this.NetworkStatisticsTabPanel_MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Gets/Sets the Advanced Dlg Parent Panel
        /// </summary>
        public AdvancedPanel ParentPanel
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
        /// Public method to allow parent caller to perform any init responsibilites
        /// </summary>
        public void InitPanel()
        {
            // The flag is set before the first refresh so that any event arriving afterwards also
            // refreshes the panel. UpdateUI then fills the labels straight away and starts the
            // timers if a network is connected.
            _advancedDlgOpen = true;
            UpdateUI();
        }

        /// <summary>
        /// Public method to allow parent caller to perform any Dialog closed cleanup performed
        /// </summary>
        public void DialogClosedCleanup()
        {
            // Leaves the event registrations in place, so a later InitPanel can reuse the panel.
            // Only the flag and the timers are reset.
            _advancedDlgOpen = false;
            StopTimers();
        }

        /// <summary>
        /// Public method to allow parent caller to perform any cleanup responsibilites
        /// </summary>
        public void CleanUp()
        {
            // Final teardown. It also removes every UI event registration made for this control.
            // Only the constructor registers events, so calling InitPanel after this refreshes
            // once but receives no further events.
            _advancedDlgOpen = false;
            UnregisterForEvents();
            StopTimers();
        }

        //***********************************************
        // EVENTING CALLBACK ROUTINES
        //***********************************************
        private void OnSomethingChanged(object sender, object[] eventArgs)
        {
            // Ignore if dialog not being shown
            if (!_advancedDlgOpen)
            {
                return;
            }

            // Each of the four registered events leads to a full re-evaluation. This can switch
            // the display state and start or stop the timers.
            UpdateUI();
        }

        /// <summary>
        /// Starts the timers: 1 for Time, the other for Network Statistics
        /// </summary>
        private void StartTimers()
        {
            // The null check lets UpdateUI call this on every connected-state event without
            // creating a second timer. Without it, the field would be overwritten and the earlier
            // timer would keep ticking with no reference left for StopTimers to stop.
            if (_updateTimeTimer == null)
            {
                _updateTimeTimer = new System.Windows.Forms.Timer();
                // The connection-time refresh rate comes from a shared TimerSettings value,
                // separate from the statistics polling rate.
                _updateTimeTimer.Interval = TimerSettings.NetworkDetailsPanel_UpdateTimeTimer_Interval;
                _updateTimeTimer.Tick += new EventHandler(OnUpdateTimeTick);
                _updateTimeTimer.Start();
            }

            if (_updateNetworkStatsTimer == null)
            {
                _updateNetworkStatsTimer = new System.Windows.Forms.Timer();
                // Configurable polling rate in milliseconds. It only takes effect when the timer
                // is created, so a changed setting applies after the next stop and start.
                _updateNetworkStatsTimer.Interval = _settings.App_CurrConnectionInfoPollingIntervalInMilliSeconds;
                _updateNetworkStatsTimer.Tick += new EventHandler(OnUpdateNetworkStatsTick);
                _updateNetworkStatsTimer.Start();
            }
        }

        /// <summary>
        /// Stops the Timers.
        /// </summary>
        private void StopTimers()
        {
            // Each timer is checked on its own, so calling this when already stopped does nothing.
            // Nulling the field is what lets StartTimers create a new timer later.
            if (_updateTimeTimer != null)
            {
                _updateTimeTimer.Enabled = false;
                _updateTimeTimer.Stop();
                _updateTimeTimer = null;
            }

            if (_updateNetworkStatsTimer != null)
            {
                _updateNetworkStatsTimer.Enabled = false;
                _updateNetworkStatsTimer.Stop();
                _updateNetworkStatsTimer = null;
            }
        }

        //***********************************************
        // TIMER EVENTS
        //***********************************************
        private void OnUpdateTimeTick(object sender, EventArgs e)
        {
            // Update the display
            UpdateTime();
        }

        /// <summary>
        /// Runs at the settings-driven interval. It never touches the connection time, which has
        /// its own faster or slower timer and keeps counting independently.
        /// </summary>
        private void OnUpdateNetworkStatsTick(object sender, EventArgs e)
        {
            // Update the display
            UpdateAllValuesExceptTime();
        }

        //***********************************************
        // PRIVATE HELPER ROUTINES
        //***********************************************
        private void CustomInitializeComponents()
        {
            //
            // Member Specific
            //
            this.AccessibleName = "NetworkStatisticsTabPanel";
            // Each control's accessible name is set to its control name, giving stable identifiers
            // regardless of the localized caption text.
            this.NetworkStatisticsTabPanel_BytesReceivedLbl.AccessibleName = "NetworkStatisticsTabPanel_BytesReceivedLbl";
            this.NetworkStatisticsTabPanel_BytesSentLbl.AccessibleName = "NetworkStatisticsTabPanel_BytesSentLbl";
            this.NetworkStatisticsTabPanel_ConnectionTimeLbl.AccessibleName = "NetworkStatisticsTabPanel_ConnectionTimeLbl";
            this.NetworkStatisticsTabPanel_DataTransferredSeparator.AccessibleName = "NetworkStatisticsTabPanel_DataTransferredSeparator";
            this.NetworkStatisticsTabPanel_FreqChannelLbl.AccessibleName = "NetworkStatisticsTabPanel_FreqChannelLbl";
            this.NetworkStatisticsTabPanel_NameLbl.AccessibleName = "NetworkStatisticsTabPanel_NameLbl";
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator.AccessibleName = "NetworkStatisticsTabPanel_ConnectedNetworkSeparator";
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator.AccessibleName = "NetworkStatisticsTabPanel_NetworkStatisticsSeparator";
            this.NetworkStatisticsTabPanel_PacketsReceivedLbl.AccessibleName = "NetworkStatisticsTabPanel_PacketsReceivedLbl";
            this.NetworkStatisticsTabPanel_PacketsSentLbl.AccessibleName = "NetworkStatisticsTabPanel_PacketsSentLbl";
            this.NetworkStatisticsTabPanel_CINRLbl.AccessibleName = "NetworkStatisticsTabPanel_CINRLbl";
            this.NetworkStatisticsTabPanel_RSSILbl.AccessibleName = "NetworkStatisticsTabPanel_RSSILbl";
            this.NetworkStatisticsTabPanel_TransmitPowerLbl.AccessibleName = "NetworkStatisticsTabPanel_TransmitPowerLbl";
            this.NetworkStatisticsTabPanel_BytesReceivedValueLbl.AccessibleName = "NetworkStatisticsTabPanel_BytesReceivedValueLbl";
            this.NetworkStatisticsTabPanel_BytesSentValueLbl.AccessibleName = "NetworkStatisticsTabPanel_BytesSentValueLbl";
            this.NetworkStatisticsTabPanel_ConnectionTimeValueLbl.AccessibleName = "NetworkStatisticsTabPanel_ConnectionTimeValueLbl";
            this.NetworkStatisticsTabPanel_NameValueLbl.AccessibleName = "NetworkStatisticsTabPanel_NameValueLbl";
            this.NetworkStatisticsTabPanel_FreqChannelValueLbl.AccessibleName = "NetworkStatisticsTabPanel_FreqChannelValueLbl";
            this.NetworkStatisticsTabPanel_PacketsSentValueLbl.AccessibleName = "NetworkStatisticsTabPanel_PacketsSentValueLbl";
            this.NetworkStatisticsTabPanel_PacketsReceivedValueLbl.AccessibleName = "NetworkStatisticsTabPanel_PacketsReceivedValueLbl";
            this.NetworkStatisticsTabPanel_RSSIValueLbl.AccessibleName = "NetworkStatisticsTabPanel_RSSIValueLbl";
            this.NetworkStatisticsTabPanel_TransmitPowerValueLbl.AccessibleName = "NetworkStatisticsTabPanel_TransmitPowerValueLbl";
            this.NetworkStatisticsTabPanel_CINRValueLbl.AccessibleName = "NetworkStatisticsTabPanel_CINRValueLbl";
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator.AccessibleName = "NetworkStatisticsTabPanel_ConnectedNetworkSeparator";
            this.NetworkStatisticsTabPanel_DataTransferredSeparator.AccessibleName = "NetworkStatisticsTabPanel_DataTransferredSeparator";
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator.AccessibleName = "NetworkStatisticsTabPanel_NetworkStatisticsSeparator";
            this.NetworkStatisticsTabPanel_MainPanel.AccessibleName = "NetworkStatisticsTabPanel_MainPanel";

            //
            // String Localization
            //
            this.NetworkStatisticsTabPanel_BytesReceivedLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_BytesReceivedLbl");
            // Captions are looked up by keys equal to the control names. Static labels and the
            // three separators get text; the value labels are left for the update methods.
            this.NetworkStatisticsTabPanel_BytesSentLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_BytesSentLbl");
            this.NetworkStatisticsTabPanel_ConnectionTimeLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_ConnectionTimeLbl");
            this.NetworkStatisticsTabPanel_DataTransferredSeparator.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_DataTransferredSeparator");
            this.NetworkStatisticsTabPanel_FreqChannelLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_FreqChannelLbl");
            this.NetworkStatisticsTabPanel_NameLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NameLbl");
            this.NetworkStatisticsTabPanel_ConnectedNetworkSeparator.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_ConnectedNetworkSeparator");
            this.NetworkStatisticsTabPanel_NetworkStatisticsSeparator.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NetworkStatisticsSeparator");
            this.NetworkStatisticsTabPanel_PacketsReceivedLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_PacketsReceivedLbl");
            this.NetworkStatisticsTabPanel_PacketsSentLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_PacketsSentLbl");
            this.NetworkStatisticsTabPanel_CINRLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_CINRLbl");
            this.NetworkStatisticsTabPanel_RSSILbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_RSSILbl");
            this.NetworkStatisticsTabPanel_TransmitPowerLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_TransmitPowerLbl");
            CustomControls.SizeHelper.ResizeCustomControls(this.Controls);
        }

        /// <summary>
        /// Register For Events
        /// </summary>
        private void RegisterForEvents()
        {
            // By default all actions must be performed on our main thread
            EventDelegate someEventDelegate;

            //
            // NetworkListChanged
            //
            someEventDelegate = new EventDelegate(OnSomethingChanged);
            // All four events use the same handler. Passing this as the owner lets
            // DeRegisterAllUIEvents(this) remove all of them together in CleanUp.
            Common.Eventing.RegisterForUIEvent(someEventDelegate,
                this,
                "WiMAXUI.OnNetworkListChanged");

            //
            // MediaStatusChanged
            //
            someEventDelegate = new EventDelegate(OnSomethingChanged);
            Common.Eventing.RegisterForUIEvent(someEventDelegate,
                this,
                "WiMAXUI.OnMediaStatusChanged");

            //
            // AdapterListChanged
            //
            someEventDelegate = new EventDelegate(OnSomethingChanged);
            Common.Eventing.RegisterForUIEvent(someEventDelegate,
                this,
                "WiMAXUI.OnAdapterListChanged");

            //
            // IntelCUControlChanged
            //
            someEventDelegate = new EventDelegate(OnSomethingChanged);
            Common.Eventing.RegisterForUIEvent(someEventDelegate,
                this,
                "WiMAXUI.OnIntelCUControlChanged");
        }

        /// <summary>
        /// UnRegister For Events
        /// </summary>
        private void UnregisterForEvents()
        {
            // A single call removes all registrations tied to this control, covering the four
            // added in RegisterForEvents.
            Common.Eventing.DeRegisterAllUIEvents(this);
        }

        /// <summary>
        /// Update Time
        /// </summary>
        private void UpdateTime()
        {
            // Update Connect Time
            NetworkStatisticsTabPanel_ConnectionTimeValueLbl.Text = ConnectionSubDetailUptime.ConnectedTime;
        }

        /// <summary>
        /// Decides the display state in a fixed order. Control and readiness are checked first, so
        /// when the media is not ready the panel shows "information not available" even if networks
        /// are listed. Radio and connection checks only matter after that.
        /// </summary>
        private void UpdateUI()
        {
            // First Check that the IntelCU is in control and the WiMAX is Ready
            // if not then show the Information Not available labels
            if (!MediaHandler.IntelCUIsInControl ||
                !MediaHandler.TheMedia.WiMAXIsReady)
            {
                // IntelCU not in control of WiMAX settings ... Indicate that info not available
                StopTimers();
                // Both timers were stopped just above, so no later tick writes live values over
                // this status text.
                UpdateForInformationNotAvailable();
                return;
            }
            else if (!AdapterHandler.TheAdapter.RadioIsOn() ||
                (NetworkHandler.ConnectedNetworks.Count == 0))
            {
                // Not Connected... Indicate that Not Connected
                StopTimers();
                // Example: the control is in charge and ready, the radio is off, and one connected
                // network is still listed. The radio test alone picks this branch.
                UpdateForNonConnectedNetwork();
                return;
            }
            else
            {
                // Connected... then provide timer connected data
                UpdateForConnectedNetwork();
                // The labels are filled before the timers start, so values appear immediately
                // rather than after the first tick. Repeated calls while connected keep the
                // existing timers.
                StartTimers();
            }
        }

        /// <summary>
        /// Update UI when IHV does not own settings
        /// </summary>
        private void UpdateForInformationNotAvailable()
        {
            // The same ten value labels are set here as in the not-connected and connected paths.
            // Adding a statistic means updating all three.
            NetworkStatisticsTabPanel_BytesReceivedValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_BytesSentValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_ConnectionTimeValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_NameValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_FreqChannelValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_PacketsSentValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_PacketsReceivedValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_RSSIValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_TransmitPowerValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
            NetworkStatisticsTabPanel_CINRValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
        }

        /// <summary>
        /// Update UI when all other cases not true
        /// </summary>
        private void UpdateForNonConnectedNetwork()       
        {
            // Same ten labels as the not-available path, but with the not-connected string, so the
            // two states look different.
            NetworkStatisticsTabPanel_BytesReceivedValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_BytesSentValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_ConnectionTimeValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_NameValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_FreqChannelValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_PacketsSentValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_PacketsReceivedValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_RSSIValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_TransmitPowerValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
            NetworkStatisticsTabPanel_CINRValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_NotConnected");
        }

        /// <summary>
        /// Update UI when connected
        /// </summary>
        private void UpdateForConnectedNetwork()
        {
            // Time is updated separately and after the other values. UpdateAllValuesExceptTime can
            // return early without writing live data, and the connection time still refreshes.
            UpdateAllValuesExceptTime();
            UpdateTime();
        }

        /// <summary>
        /// Update all labels but Time
        /// </summary>
        private void UpdateAllValuesExceptTime()
        {
            // Update Network Name Value
            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                // Reached only when the connected list is non-empty. With an empty list, this
                // method changes nothing and the labels keep their previous text until UpdateUI
                // changes state.
                NetworkDisplayItem networkConnected = null;

                // Fills networkConnected through the ref argument. This code treats any nonzero
                // result as failure, even if an object was returned.
                int result = NetworkHandler.Singleton.GetConnectedNetwork(ref networkConnected);
                // A record counts as holding no statistics when all four readings are empty
                // together. Example: CINR 0, Frequency 0, RSSI -60 and Power -5 are all treated as
                // empty, because negatives pass the < 0.001 tests. With Power 2, the power test
                // fails, and the live values are shown.
                if (result != 0 || networkConnected == null || networkConnected.WmxNetwork == null ||
                        (networkConnected.WmxNetwork.CINR == 0 && networkConnected.WmxNetwork.RSSI < 0.001 &&
                        networkConnected.WmxNetwork.Frequency == 0 && networkConnected.WmxNetwork.Power < 0.001))
                    {
                        // No statistics available: show the name if known, otherwise mark all values as not available

                        if (networkConnected != null && networkConnected.WmxNetwork != null && 
                            !string.IsNullOrEmpty(networkConnected.NetworkName))
                        {
                            // Even without statistics, a known name is still shown, cut to 32 by
                            // ShortenNetworkName, matching the live path below.
                            NetworkStatisticsTabPanel_NameValueLbl.Text = NetworkDisplayItem.ShortenNetworkName(32, networkConnected.NetworkName);
                        }
                        else
                        {
                            NetworkStatisticsTabPanel_NameValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        }

                        // The connection-time label is deliberately left alone here, because it
                        // belongs to UpdateTime and its own timer.
                        NetworkStatisticsTabPanel_BytesReceivedValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_BytesSentValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_FreqChannelValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_PacketsSentValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_PacketsReceivedValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_RSSIValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_TransmitPowerValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        NetworkStatisticsTabPanel_CINRValueLbl.Text = AdvancedDlgStringHelper.GetString("NetworkStatisticsTabPanel_InformationNotAvailable");
                        // Skips the live-value writes below, which would read readings just judged
                        // empty.
                        return;
                    }

                    // Live path: networkConnected and its WmxNetwork are known to be non-null
                    // here, since the check above returned otherwise.
                    NetworkStatisticsTabPanel_NameValueLbl.Text =
                                   NetworkDisplayItem.ShortenNetworkName(32, networkConnected.NetworkName);

                    // Raw counters and readings are turned into text by WiMAXDisplayService. Units
                    // and formatting are decided there, not in this panel.
                    NetworkStatisticsTabPanel_BytesReceivedValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetBytesDisplayText(networkConnected.WmxNetwork.BytesReceived);
                    NetworkStatisticsTabPanel_BytesSentValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetBytesDisplayText(networkConnected.WmxNetwork.BytesSent);


                    NetworkStatisticsTabPanel_FreqChannelValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetFrequencyDisplayText(networkConnected.WmxNetwork.Frequency);

                    NetworkStatisticsTabPanel_PacketsSentValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetPacketsDisplayText(networkConnected.WmxNetwork.PacketsSent);
                    NetworkStatisticsTabPanel_PacketsReceivedValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetPacketsDisplayText(networkConnected.WmxNetwork.PacketsReceived);
                    NetworkStatisticsTabPanel_RSSIValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetRSSIDisplayText(networkConnected.WmxNetwork.RSSI);
                    NetworkStatisticsTabPanel_TransmitPowerValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetTransmitPowerDisplayText(networkConnected.WmxNetwork.Power);
                    // CINR is written last, together with the other signal values. All the live
                    // labels are refreshed on every poll, even when a value has not changed.
                    NetworkStatisticsTabPanel_CINRValueLbl.Text =
                        WiMAXDisplayService.Singleton.GetCINRDisplayText(networkConnected.WmxNetwork.CINR);
            }
        }
    }
}
