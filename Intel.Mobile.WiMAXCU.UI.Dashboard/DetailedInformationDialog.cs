using System;
using System.Windows.Forms;
using AppFramework;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// DetailedInformationDialog -- HELP documented
    /// </summary>
    public class DetailedInformationDialog : CustomForm
    {
        #region ComponentDesigner
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedInformationDialog));
            this.SuspendLayout();
            // 
            // DetailedInformationDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.ForeColor = System.Drawing.Color.Black;
            this.FormType = Intel.Mobile.WiMAXCU.UI.CustomControls.FormTypeEnum.Dialog;
            this.KeyPreview = true;
            this.Name = "DetailedInformationDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public DetailedInformationDialog()
        {
            // InitializeComponent must run first; CustomInitializeComponents then changes
            // BackColor and Size, which overrides the resource values.
            InitializeComponent();
            CustomInitializeComponents();
        }
        #endregion

        #region Expose
        /// <summary>
        /// Original size of dialog.
        /// </summary>
        public System.Drawing.Size OriginalSize
        {
            get { return _origSize; }
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// Initializes the panel at the time the dialog is about to show.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The panel is filled before base.OnLoad raises Load, so Load handlers and the first
            // paint see current data.
            _detailedInformationPanel.InitPanel();           
            base.OnLoad(e);
        }

        /// <summary>
        /// This event is raised after the dialog is closed.
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnClosed(EventArgs e)
        {
            // Tab cleanup runs before Closed subscribers are notified.
            _detailedInformationPanel.CleanUp();
            base.OnClosed(e);
        }
        #endregion

        #region Methods (private)
        /// <summary>
        /// Check if F1 is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKeyDown( object sender, KeyEventArgs e )
        {
            // If F1 is pressed, then launch help, pick out appropriate help topic
            if( e.KeyCode == Keys.F1 )
            {
                // KeyPreview is set in the designer, so F1 reaches the form even while a child
                // control has focus.
                this._detailedInformationPanel.LaunchHelp();
            }
        }

        /// <summary>
        /// Creates sizes and instantiates panel .
        /// </summary>
        private void CustomInitializeComponents()
        {
            this.KeyDown += new KeyEventHandler(OnKeyDown);
            BackColor = CustomForm.FormBackColor;

            if (_detailedInformationPanel == null)
            {
                _detailedInformationPanel = new DetailedInformationPanel(this);
                // The panel is offset past the left and top frame images so it sits inside the
                // border.
                _detailedInformationPanel.Location = new System.Drawing.Point(ImageHelper.FrameLeftPixel.Width, ImageHelper.FrameTopPixel.Height);
                Controls.Add(_detailedInformationPanel);
            }

            // The frame width and height are added to the panel size. For example, a 400x300 panel
            // with 5-pixel side frames, a 30-pixel top and a 5-pixel bottom gives a 410x335
            // dialog.
            Size = new System.Drawing.Size(_detailedInformationPanel.Width + ImageHelper.FrameLeftPixel.Width + ImageHelper.FrameRightPixel.Width,
                _detailedInformationPanel.Height + ImageHelper.FrameTopPixel.Height + ImageHelper.FrameBottomPixel.Height);
            // This is captured after sizing, so OriginalSize reports the framed size.
            _origSize = Size;
        }
        #endregion

        #region Members
        /// <summary>
        /// Where the panel is persisted
        /// </summary>
        private DetailedInformationPanel _detailedInformationPanel;
        /// <summary>
        /// Original dialog size.
        /// </summary>
        private System.Drawing.Size _origSize;
        #endregion
    }
}
