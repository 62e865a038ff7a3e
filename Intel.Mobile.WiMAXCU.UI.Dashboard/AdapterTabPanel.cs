/*
 * Shows the adapter held by AdapterHandler in four value labels, each showing a localized "not
 * available" text when the value is null or empty. The owner must call InitPanel, which registers
 * for the adapter-list event and fills the labels once. It must later call CleanUp, because the
 * static event lists keep the panel reachable until then. Every refresh reads
 * AdapterHandler.TheAdapter again instead of caching it.
 */
using System;
using System.Windows.Forms;

using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The Adapter tab of the detailed information dialog: the adapter's maker, model, model
    /// version and MAC address, or that no supported adapter is there. It follows adapter list
    /// changes while the dialog is open.
    /// </summary>
    public class AdapterTabPanel : UserControl
    {
        public AdapterTabPanel()
        {
            // InitializeComponent must run first, because CustomInitializeComponents sets texts on
            // the controls it creates.
            InitializeComponent();
            CustomInitializeComponents();
        }

        public DetailedInformationPanel ParentPanel
        {
            get { return _parentPanel; }
            set { _parentPanel = value; }
        }

        public void InitPanel()
        {
            // Calling InitPanel again replaces this registration rather than adding a second one,
            // because Eventing keys registrations by owner and event name.
            Eventing.RegisterForUIEvent(new Eventing.EventDelegate(OnAdapterListChanged), this, "WiMAXUI.OnAdapterListChanged");

            // The event only fires on later successful refreshes, so the labels are filled now
            // from the adapter already read.
            UpdateUI();
        }

        public void CleanUp()
        {
            // Drops every UI registration owned by this panel, not just the adapter-list one.
            Eventing.DeRegisterAllUIEvents(this);
        }

        private void OnAdapterListChanged(object sender, object[] eventArgs)
        {
            // Reached on the UI thread when an open form exists to marshal to; otherwise it runs
            // on whichever thread raised the event.
            UpdateUI();
        }

        private void CustomInitializeComponents()
        {
            AdapterTabPanel_OverviewSeparator.Text = DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_OverviewLbl");
            AdapterTabPanel_NoSupportedAdapterLbl.Text = DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_NoSupportedAdapter");
            AdapterTabPanel_ManufacturerLbl.Text = DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_ManufacturerLbl");
            AdapterTabPanel_ModelLbl.Text = DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_ModelLbl");
            AdapterTabPanel_ModelVersionLbl.Text = DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_ModelVersionLbl");
            AdapterTabPanel_MACAddressLbl.Text = DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_MACAddressLbl");

            // Resizing runs after the texts are set, so it sees the localized strings.
            SizeHelper.ResizeCustomControls(this.Controls);
        }

        /// <summary>
        /// Without an adapter every value shows "not available" under the no-adapter notice; a
        /// value the adapter does not report shows "not available" too.
        /// </summary>
        private void UpdateUI()
        {
            WiMAXAdapter adapter = AdapterHandler.TheAdapter;

            // When the adapter is null, the notice shows and an empty adapter stands in, so all
            // four values fall through to the "not available" text.
            AdapterTabPanel_NoSupportedAdapterLbl.Visible = (adapter == null);
            if (adapter == null)
            {
                adapter = new WiMAXAdapter();
            }

            AdapterTabPanel_ManufacturerValueLbl.Text = TextOrNotAvailable(adapter.VendorName);
            AdapterTabPanel_ModelValueLbl.Text = TextOrNotAvailable(adapter.HWName);
            AdapterTabPanel_ModelVersionValueLbl.Text = TextOrNotAvailable(adapter.HWVersion);
            AdapterTabPanel_MACAddressValueLbl.Text = TextOrNotAvailable(adapter.MACAddress);
        }

        private static string TextOrNotAvailable(string text)
        {
            // For example, a MACAddress of "" or null shows
            // AdapterTabPanel_InformationNotAvailable instead of a blank label.
            if (String.IsNullOrEmpty(text))
            {
                return DetailedInformationDlgStringHelper.GetString("AdapterTabPanel_InformationNotAvailable");
            }
            return text;
        }

        #region Component Designer generated code
        /// <summary>
        /// Captions sit at x 15 with width 150, and values at x 170 with width 215. The rows are 22
        /// pixels apart, starting from y 56 for captions and y 54 for the 20-pixel-high values,
        /// below the notice at y 30.
        /// </summary>
        private void InitializeComponent()
        {
            this.AdapterTabPanel_OverviewSeparator = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator();
            this.AdapterTabPanel_NoSupportedAdapterLbl = new System.Windows.Forms.Label();
            this.AdapterTabPanel_ManufacturerLbl = new System.Windows.Forms.Label();
            this.AdapterTabPanel_ManufacturerValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.AdapterTabPanel_ModelLbl = new System.Windows.Forms.Label();
            this.AdapterTabPanel_ModelValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.AdapterTabPanel_ModelVersionLbl = new System.Windows.Forms.Label();
            this.AdapterTabPanel_ModelVersionValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.AdapterTabPanel_MACAddressLbl = new System.Windows.Forms.Label();
            this.AdapterTabPanel_MACAddressValueLbl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners();
            this.SuspendLayout();
            // 
            // AdapterTabPanel_OverviewSeparator
            // 
            this.AdapterTabPanel_OverviewSeparator.BackColor = System.Drawing.Color.White;
            this.AdapterTabPanel_OverviewSeparator.Location = new System.Drawing.Point(5, 5);
            this.AdapterTabPanel_OverviewSeparator.Name = "AdapterTabPanel_OverviewSeparator";
            this.AdapterTabPanel_OverviewSeparator.Size = new System.Drawing.Size(390, 20);
            this.AdapterTabPanel_OverviewSeparator.TabStop = false;
            // 
            // AdapterTabPanel_NoSupportedAdapterLbl
            // 
            this.AdapterTabPanel_NoSupportedAdapterLbl.Location = new System.Drawing.Point(15, 30);
            this.AdapterTabPanel_NoSupportedAdapterLbl.Name = "AdapterTabPanel_NoSupportedAdapterLbl";
            this.AdapterTabPanel_NoSupportedAdapterLbl.Size = new System.Drawing.Size(370, 18);
            // 
            // AdapterTabPanel_ManufacturerLbl
            // 
            this.AdapterTabPanel_ManufacturerLbl.Location = new System.Drawing.Point(15, 56);
            this.AdapterTabPanel_ManufacturerLbl.Name = "AdapterTabPanel_ManufacturerLbl";
            this.AdapterTabPanel_ManufacturerLbl.Size = new System.Drawing.Size(150, 18);
            // 
            // AdapterTabPanel_ManufacturerValueLbl
            // 
            this.AdapterTabPanel_ManufacturerValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.AdapterTabPanel_ManufacturerValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            this.AdapterTabPanel_ManufacturerValueLbl.ForeColor = System.Drawing.Color.Black;
            this.AdapterTabPanel_ManufacturerValueLbl.Location = new System.Drawing.Point(170, 54);
            this.AdapterTabPanel_ManufacturerValueLbl.Name = "AdapterTabPanel_ManufacturerValueLbl";
            this.AdapterTabPanel_ManufacturerValueLbl.Size = new System.Drawing.Size(215, 20);
            this.AdapterTabPanel_ManufacturerValueLbl.TabStop = false;
            // 
            // AdapterTabPanel_ModelLbl
            // 
            this.AdapterTabPanel_ModelLbl.Location = new System.Drawing.Point(15, 78);
            this.AdapterTabPanel_ModelLbl.Name = "AdapterTabPanel_ModelLbl";
            this.AdapterTabPanel_ModelLbl.Size = new System.Drawing.Size(150, 18);
            // 
            // AdapterTabPanel_ModelValueLbl
            // 
            this.AdapterTabPanel_ModelValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.AdapterTabPanel_ModelValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            this.AdapterTabPanel_ModelValueLbl.ForeColor = System.Drawing.Color.Black;
            this.AdapterTabPanel_ModelValueLbl.Location = new System.Drawing.Point(170, 76);
            this.AdapterTabPanel_ModelValueLbl.Name = "AdapterTabPanel_ModelValueLbl";
            this.AdapterTabPanel_ModelValueLbl.Size = new System.Drawing.Size(215, 20);
            this.AdapterTabPanel_ModelValueLbl.TabStop = false;
            // 
            // AdapterTabPanel_ModelVersionLbl
            // 
            this.AdapterTabPanel_ModelVersionLbl.Location = new System.Drawing.Point(15, 100);
            this.AdapterTabPanel_ModelVersionLbl.Name = "AdapterTabPanel_ModelVersionLbl";
            this.AdapterTabPanel_ModelVersionLbl.Size = new System.Drawing.Size(150, 18);
            // 
            // AdapterTabPanel_ModelVersionValueLbl
            // 
            this.AdapterTabPanel_ModelVersionValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.AdapterTabPanel_ModelVersionValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            this.AdapterTabPanel_ModelVersionValueLbl.ForeColor = System.Drawing.Color.Black;
            this.AdapterTabPanel_ModelVersionValueLbl.Location = new System.Drawing.Point(170, 98);
            this.AdapterTabPanel_ModelVersionValueLbl.Name = "AdapterTabPanel_ModelVersionValueLbl";
            this.AdapterTabPanel_ModelVersionValueLbl.Size = new System.Drawing.Size(215, 20);
            this.AdapterTabPanel_ModelVersionValueLbl.TabStop = false;
            // 
            // AdapterTabPanel_MACAddressLbl
            // 
            this.AdapterTabPanel_MACAddressLbl.Location = new System.Drawing.Point(15, 122);
            this.AdapterTabPanel_MACAddressLbl.Name = "AdapterTabPanel_MACAddressLbl";
            this.AdapterTabPanel_MACAddressLbl.Size = new System.Drawing.Size(150, 18);
            // 
            // AdapterTabPanel_MACAddressValueLbl
            // 
            this.AdapterTabPanel_MACAddressValueLbl.BackColor = System.Drawing.Color.Transparent;
            this.AdapterTabPanel_MACAddressValueLbl.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte) (210)), ((System.Byte) (234)), ((System.Byte) (251)));
            this.AdapterTabPanel_MACAddressValueLbl.ForeColor = System.Drawing.Color.Black;
            this.AdapterTabPanel_MACAddressValueLbl.Location = new System.Drawing.Point(170, 120);
            this.AdapterTabPanel_MACAddressValueLbl.Name = "AdapterTabPanel_MACAddressValueLbl";
            this.AdapterTabPanel_MACAddressValueLbl.Size = new System.Drawing.Size(215, 20);
            this.AdapterTabPanel_MACAddressValueLbl.TabStop = false;
            // 
            // AdapterTabPanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.AdapterTabPanel_OverviewSeparator);
            this.Controls.Add(this.AdapterTabPanel_NoSupportedAdapterLbl);
            this.Controls.Add(this.AdapterTabPanel_ManufacturerLbl);
            this.Controls.Add(this.AdapterTabPanel_ManufacturerValueLbl);
            this.Controls.Add(this.AdapterTabPanel_ModelLbl);
            this.Controls.Add(this.AdapterTabPanel_ModelValueLbl);
            this.Controls.Add(this.AdapterTabPanel_ModelVersionLbl);
            this.Controls.Add(this.AdapterTabPanel_ModelVersionValueLbl);
            this.Controls.Add(this.AdapterTabPanel_MACAddressLbl);
            this.Controls.Add(this.AdapterTabPanel_MACAddressValueLbl);
            this.Name = "AdapterTabPanel";
            this.Size = new System.Drawing.Size(400, 310);
            this.ResumeLayout(false);
        }

        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelSeparator AdapterTabPanel_OverviewSeparator;
        private System.Windows.Forms.Label AdapterTabPanel_NoSupportedAdapterLbl;
        private System.Windows.Forms.Label AdapterTabPanel_ManufacturerLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners AdapterTabPanel_ManufacturerValueLbl;
        private System.Windows.Forms.Label AdapterTabPanel_ModelLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners AdapterTabPanel_ModelValueLbl;
        private System.Windows.Forms.Label AdapterTabPanel_ModelVersionLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners AdapterTabPanel_ModelVersionValueLbl;
        private System.Windows.Forms.Label AdapterTabPanel_MACAddressLbl;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomLabelRoundedCorners AdapterTabPanel_MACAddressValueLbl;
        #endregion

        private DetailedInformationPanel _parentPanel;
    }
}
