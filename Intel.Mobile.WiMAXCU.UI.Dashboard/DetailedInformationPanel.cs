/*
 * Fills the body of the detailed-information dialog with a header, a tab control holding an
 * adapter tab and a current-connection tab, a help button and a close button. The constructor
 * stores the owning dialog and builds the controls. CustomInitializeComponents then localizes the
 * text, wires the close and help handlers, resizes the controls and makes this panel the parent of
 * both tab panels. The owner calls InitPanel before showing and CleanUp after closing, and both
 * forward to the two tab panels. The help topic that opens depends on which tab is selected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using AppFramework;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// DetailedInformationPanel -- HELP documented
    /// </summary>
    public class DetailedInformationPanel : UserControl
    {
        #region Constructors
        /// <summary>
        /// Instantiates the panel; sets up form controls and is called from DetailedInformationDialog.
        /// </summary>
        /// <param name="parentDialog"></param>
        public DetailedInformationPanel(DetailedInformationDialog parentDialog)
        {
            // The dialog is stored first because the close handler calls Close on it.
            _parentDialog = parentDialog;

            InitializeComponent();
            CustomInitializeComponents();
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// Initialize the panel
        /// </summary>
        public void InitPanel()
        {
            // Both tab panels are initialized before the tab is chosen, so each InitPanel call
            // ends with the adapter tab showing, whichever tab was selected last time.
            DetailedInformationPanel_CurrentConnectionTabPanel.InitPanel();
            DetailedInformationPanel_AdapterTabPanel.InitPanel();
            DetailedInformationPanel_TabControl.SelectedTab = DetailedInformationPanel_AdapterTabPage;
        }

        /// <summary>
        /// Clean up Event Handlers. 
        /// </summary>
        public void CleanUp()
        {
            // Each tab panel gets its own CleanUp call. This panel adds no extra teardown.
            DetailedInformationPanel_AdapterTabPanel.CleanUp();
            DetailedInformationPanel_CurrentConnectionTabPanel.CleanUp();
        }
        #endregion

        #region Methods (public): Help

        /// <summary>
        /// Launches help according to the tab which is being shown.
        /// </summary>
        public void LaunchHelp()
        {
            // Returns quietly, with no help shown, when the help control does not exist.
            if (DetailedInformationPanel_HelpButtonLabelPair == null)
            {
                return;
            }

            // The selected tab is matched by reference against the two tab pages. Any other
            // selection opens the help file with a null topic.
            if( DetailedInformationPanel_TabControl.SelectedTab == DetailedInformationPanel_AdapterTabPage )
            {
                DetailedInformationPanel_HelpButtonLabelPair.LaunchHelp(HelpTopics.GetHelpFilename(), "/detainfo.htm#adapter");
            }
            else if (DetailedInformationPanel_TabControl.SelectedTab == DetailedInformationPanel_CurrentConnectionTabPage)
            {
                DetailedInformationPanel_HelpButtonLabelPair.LaunchHelp(HelpTopics.GetHelpFilename(), "/detainfo.htm#currcon");
            }
            else
            {
                DetailedInformationPanel_HelpButtonLabelPair.LaunchHelp( HelpTopics.GetHelpFilename(), null);
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Event handler for Close Button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClosePushBtnPressed(object sender, EventArgs e)
        {
            // Closing the owning dialog is the only action of the close button. The dialog's own
            // close handling then calls CleanUp.
            this._parentDialog.Close();
        }

        #endregion

        #region Event Handling: Help

        #region Event Handling: Help buttons

        /// <summary>
        /// Event handler for when a HelpButton is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHelpButtonPressed( object sender, MouseEventArgs e )
        {
            // MouseHelper receives the click data, the clicked control and whether that control is
            // enabled. A true result drops the click without launching help.
            if (MouseHelper.IgnoreMouseClick(e, (Control)sender, ((Control)sender).Enabled))
            {
                return;
            }

            LaunchHelp();
        }
        #endregion

        #endregion
        #region Methods (private)

        /// <summary>
        /// Initializes values in Dialog
        /// </summary>
        private void CustomInitializeComponents()
        {
            this.DetailedInformationPanel_HeaderLbl.Text = DetailedInformationDlgStringHelper.GetString("DetailedInformationPanel_HeaderLbl");            

            this.DetailedInformationPanel_ClosePushBtn.BtnText = DetailedInformationDlgStringHelper.GetString("DetailedInformationPanel_ClosePushBtn");

            this.DetailedInformationPanel_AdapterTabPage.Text = DetailedInformationDlgStringHelper.GetString("DetailedInformationPanel_AdapterTabPage");

            this.DetailedInformationPanel_CurrentConnectionTabPage.Text = DetailedInformationDlgStringHelper.GetString("DetailedInformationPanel_CurrentConnectionTabPage");

            // Each handler is attached once, here in construction, so each press runs its handler
            // once.
            DetailedInformationPanel_ClosePushBtn.Pressed += new CustomButtonPush.PressedDelegate(OnClosePushBtnPressed);
            DetailedInformationPanel_HelpButtonLabelPair.HelpBtnPressed += new CustomHelpButtonLabelPair.HelpBtnPressedDelegate(OnHelpButtonPressed);

            // This resize runs after the header, button and tab texts are assigned.
            SizeHelper.ResizeCustomControls(this.Controls);

            // The size is recorded only after resizing, so it reflects the resized layout.
            _origSize = this.Size;

            // The designer code sets both ParentPanel values to null. Until these two lines run,
            // the tab panels have no parent.
            DetailedInformationPanel_AdapterTabPanel.ParentPanel = this;
            DetailedInformationPanel_CurrentConnectionTabPanel.ParentPanel = this;
        }


        /// <summary>
        /// Sets whether or not the tab can be tabbed onto.
        /// </summary>
        /// <param name="val"></param>
        private void ChangeTabStopSettings(bool val)
        {
            // Turns tab stops on or off for the tab control, both tab panels, the help pair and
            // the close box together, so they stay consistent.
            DetailedInformationPanel_TabControl.TabStop = val;
            DetailedInformationPanel_AdapterTabPanel.TabStop = val;
            DetailedInformationPanel_CurrentConnectionTabPanel.TabStop = val;
            DetailedInformationPanel_HelpButtonLabelPair.TabStop = val;
            DetailedInformationPanel_CloseBtnBox.TabStop = val;
        }
        #endregion
        #region ComponentDesigner
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Reclaims resources used by this panel.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components field is disposed only when Dispose is called explicitly and the
            // field was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedInformationPanel));
            this.DetailedInformationPanel_TabControl = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomTabControl();
            this.DetailedInformationPanel_CurrentConnectionTabPage = new System.Windows.Forms.TabPage();            
            this.DetailedInformationPanel_CurrentConnectionTabPanel = new CurrentConnectionTabPanel();
            this.DetailedInformationPanel_AdapterTabPage = new System.Windows.Forms.TabPage();
            this.DetailedInformationPanel_AdapterTabPanel = new Intel.Mobile.WiMAXCU.UI.Dashboard.AdapterTabPanel();

            this.DetailedInformationPanel_HelpButtonLabelPair = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomHelpButtonLabelPair();
            this.DetailedInformationPanel_CloseBtnBox = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPushHorizBox();
            this.DetailedInformationPanel_ClosePushBtn = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush();

            this.DetailedInformationPanel_HeaderLbl = new System.Windows.Forms.Label();

            this.DetailedInformationPanel_TabControl.SuspendLayout();
            this.DetailedInformationPanel_CurrentConnectionTabPage.SuspendLayout();
            this.DetailedInformationPanel_AdapterTabPage.SuspendLayout();
            this.DetailedInformationPanel_CloseBtnBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.DetailedInformationPanel_TabControl.Controls.Add(this.DetailedInformationPanel_AdapterTabPage);
            this.DetailedInformationPanel_TabControl.Controls.Add(this.DetailedInformationPanel_CurrentConnectionTabPage);
            resources.ApplyResources(this.DetailedInformationPanel_TabControl, "DetailedInformationPanel_TabControl");
            this.DetailedInformationPanel_TabControl.Name = "DetailedInformationPanel_TabControl";
            this.DetailedInformationPanel_TabControl.SelectedIndex = 0;
            // 
            // DetailedInformationPanel_CurrentConnectionTabPage
            // 
            this.DetailedInformationPanel_CurrentConnectionTabPage.BackColor = System.Drawing.Color.White;
            this.DetailedInformationPanel_CurrentConnectionTabPage.Controls.Add(this.DetailedInformationPanel_CurrentConnectionTabPanel);
            resources.ApplyResources(this.DetailedInformationPanel_CurrentConnectionTabPage, "DetailedInformationPanel_CurrentConnectionTabPage");
            this.DetailedInformationPanel_CurrentConnectionTabPage.Name = "DetailedInformationPanel_CurrentConnectionTabPage";
            this.DetailedInformationPanel_CurrentConnectionTabPage.UseVisualStyleBackColor = true;            
            // 
            // DetailedInformationPanel_CurrentConnectionTabPanel
            // 
            this.DetailedInformationPanel_CurrentConnectionTabPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.DetailedInformationPanel_CurrentConnectionTabPanel, "DetailedInformationPanel_CurrentConnectionTabPanel");
            this.DetailedInformationPanel_CurrentConnectionTabPanel.Name = "DetailedInformationPanel_CurrentConnectionTabPanel";
            this.DetailedInformationPanel_CurrentConnectionTabPanel.ParentPanel = null;
            this.DetailedInformationPanel_CurrentConnectionTabPanel.TabStop = false;
            // 
            // DetailedInformationPanel_AdapterTabPage
            // 
            this.DetailedInformationPanel_AdapterTabPage.BackColor = System.Drawing.Color.White;
            this.DetailedInformationPanel_AdapterTabPage.Controls.Add(this.DetailedInformationPanel_AdapterTabPanel);
            resources.ApplyResources(this.DetailedInformationPanel_AdapterTabPage, "DetailedInformationPanel_AdapterTabPage");
            this.DetailedInformationPanel_AdapterTabPage.Name = "DetailedInformationPanel_AdapterTabPage";
            this.DetailedInformationPanel_AdapterTabPage.UseVisualStyleBackColor = true;            
            // 
            // DetailedInformationPanel_AdapterTabPanel
            // 
            this.DetailedInformationPanel_AdapterTabPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.DetailedInformationPanel_AdapterTabPanel, "DetailedInformationPanel_AdapterTabPanel");
            this.DetailedInformationPanel_AdapterTabPanel.Name = "DetailedInformationPanel_AdapterTabPanel";
            this.DetailedInformationPanel_AdapterTabPanel.ParentPanel = null;
            this.DetailedInformationPanel_AdapterTabPanel.TabStop = false;

            // 
            // DetailedInformationPanel_HelpButtonLabelPair
            // 
            this.DetailedInformationPanel_HelpButtonLabelPair.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DetailedInformationPanel_HelpButtonLabelPair, "DetailedInformationPanel_HelpButtonLabelPair");
            this.DetailedInformationPanel_HelpButtonLabelPair.Name = "DetailedInformationPanel_HelpButtonLabelPair";
            // 
            // DetailedInformationPanel_CloseBtnBox
            // 
            this.DetailedInformationPanel_CloseBtnBox.Controls.Add(this.DetailedInformationPanel_ClosePushBtn);
            resources.ApplyResources(this.DetailedInformationPanel_CloseBtnBox, "DetailedInformationPanel_CloseBtnBox");
            this.DetailedInformationPanel_CloseBtnBox.HorizontalJustification = Intel.Mobile.WiMAXCU.UI.CustomControls.HorizontalJustificationEnum.Right;
            this.DetailedInformationPanel_CloseBtnBox.Name = "DetailedInformationPanel_CloseBtnBox";
            // 
            // DetailedInformationPanel_ClosePushBtn
            // 
            this.DetailedInformationPanel_ClosePushBtn.BackColor = System.Drawing.Color.White;
            this.DetailedInformationPanel_ClosePushBtn.BtnColor = Intel.Mobile.WiMAXCU.UI.CustomControls.PushButtonColorEnum.BlueGrey;
            this.DetailedInformationPanel_ClosePushBtn.BtnDoubleEndCaps = false;
            this.DetailedInformationPanel_ClosePushBtn.BtnEnabled = true;
            resources.ApplyResources(this.DetailedInformationPanel_ClosePushBtn, "DetailedInformationPanel_ClosePushBtn");
            this.DetailedInformationPanel_ClosePushBtn.Name = "DetailedInformationPanel_ClosePushBtn";
            // 
            // DetailedInformationPanel_HeaderLbl
            // 
            this.DetailedInformationPanel_HeaderLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.DetailedInformationPanel_HeaderLbl, "DetailedInformationPanel_HeaderLbl");
            this.DetailedInformationPanel_HeaderLbl.Name = "DetailedInformationPanel_HeaderLbl";

            // 
            // DetailedInformationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.DetailedInformationPanel_HeaderLbl);
            this.Controls.Add(this.DetailedInformationPanel_TabControl);
            this.Controls.Add(this.DetailedInformationPanel_HelpButtonLabelPair);
            this.Controls.Add(this.DetailedInformationPanel_CloseBtnBox);
            resources.ApplyResources(this, "$this");
            this.Name = "DetailedInformationPanel";
            this.DetailedInformationPanel_TabControl.ResumeLayout(false);
            this.DetailedInformationPanel_CurrentConnectionTabPage.ResumeLayout(false);
            this.DetailedInformationPanel_AdapterTabPage.ResumeLayout(false);
            this.DetailedInformationPanel_CloseBtnBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomHelpButtonLabelPair DetailedInformationPanel_HelpButtonLabelPair;
        private CustomButtonPushHorizBox DetailedInformationPanel_CloseBtnBox;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonPush DetailedInformationPanel_ClosePushBtn;
        private Intel.Mobile.WiMAXCU.UI.CustomControls.CustomTabControl DetailedInformationPanel_TabControl;
        /// <summary>
        /// LaunchHelp compares this page and the current-connection page against SelectedTab to
        /// choose the help topic.
        /// </summary>
        private System.Windows.Forms.TabPage DetailedInformationPanel_AdapterTabPage;
        private System.Windows.Forms.TabPage DetailedInformationPanel_CurrentConnectionTabPage;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.AdapterTabPanel DetailedInformationPanel_AdapterTabPanel;
        private Intel.Mobile.WiMAXCU.UI.Dashboard.CurrentConnectionTabPanel DetailedInformationPanel_CurrentConnectionTabPanel;
        private System.Windows.Forms.Label DetailedInformationPanel_HeaderLbl;
        #endregion
        #region Members
        /// <summary>
        /// Can be used to launch help.
        /// </summary>
        DetailedInformationDialog _parentDialog;
        /// <summary>
        /// Original panel size.
        /// </summary>
        System.Drawing.Size _origSize;
        #endregion
    }
}
