/*
 * Shows network details in one long-lived dialog. A static instance is created when the class is
 * first used, and its static DetailsPanel is built once, placed inside the window frame and sized
 * around. The item to show is copied into a static field through NDIToDisplay. On load the panel
 * is initialised and the form is resized to the panel plus the frame borders. A user close,
 * including Escape, only hides the dialog so it can be shown again; any other close reason lets it
 * close, after which the panel is cleaned up and the item cleared.
 */
namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    public class DetailsDialog : CustomControls.CustomForm, Common.IScalable
    {
        #region Data Members
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created by the static initializer, so the dialog and its panel already exist when code
        /// first reads Singleton.
        /// </summary>
        private static DetailsDialog _instance = new DetailsDialog();
        /// <summary>
        /// Static, so it is shared by every DetailsDialog instance and created only by the first
        /// one constructed.
        /// </summary>
        private static DetailsPanel _detailsPanel;
        private static Common.NetworkDisplayItem _ndiToDisplay;

        /// <summary>
        /// Chooses between scaled and unscaled frame sizes in CustomInitializeComponents and
        /// ResizeMe; only DoPostScalingWork sets it.
        /// </summary>
        public bool hasBeenScaled = false;
        #endregion

        #region Constructors
        public DetailsDialog()
        {
            InitializeComponent();
            // Runs before ScaleControlHierarchy, so on a new instance hasBeenScaled is still false
            // and the panel is placed using unscaled frame offsets.
            CustomInitializeComponents();

            Common.ScalingUtils.ScaleControlHierarchy(this);
        }
        #endregion

        #region Properties
        public static DetailsDialog Singleton
        {
            get { return _instance; }
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsDialog));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormType = CustomControls.FormTypeEnum.Dialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailsDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);

        }

        #region Public Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Events

        public Common.NetworkDisplayItem NDIToDisplay
        {
          // Stores a clone, so later changes to the caller's item do not show in the dialog; a
          // null value throws because Clone is called on it.
          set { _ndiToDisplay = (Common.NetworkDisplayItem)value.Clone(); }
          get { return _ndiToDisplay; }
        }

        #endregion

        #region Callbacks
        protected override void OnLoad(System.EventArgs e)
        {
            _detailsPanel.InitPanel();

            // Runs after InitPanel so the frame fits the panel's final size, and before
            // base.OnLoad so Load handlers see that size.
            ResizeMe();

            base.OnLoad(e);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Just hide dialog here.
            System.Windows.Forms.FormClosingEventArgs fce = (e as System.Windows.Forms.FormClosingEventArgs);
            // A plain CancelEventArgs carries no close reason, so it is handled like a user close.
            if (fce == null || fce.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                e.Cancel = true;
                DetailsDialog.Singleton.Hide();
            }

            base.OnClosing(e);
        }

        protected override void OnClosed(System.EventArgs e)
        {
            _detailsPanel.CleanUp();
            // Cleared so a closed dialog holds no item; the next item must be set again through
            // NDIToDisplay.
            _ndiToDisplay = null;
            base.OnClosed(e);
        }

        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the form even while a
            // child control has focus.
            if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                _detailsPanel.LaunchHelp();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // Passes through OnClosing, which turns this user close into a hide.
                Close();
            }
        }
        #endregion

        #region Private Methods
        private void CustomInitializeComponents()
        {
            AccessibleName = "DetailsDialog";
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            BackColor = CustomControls.CustomForm.FormBackColor;

            if (null == _detailsPanel)
            {
                _detailsPanel = new DetailsPanel(this);

                if (!hasBeenScaled)
                {
                    _detailsPanel.Location = new System.Drawing.Point(CustomControls.ImageHelper.Unscaled.FrameLeftPixel.Width,
                                                                      CustomControls.ImageHelper.Unscaled.FrameTopPixel.Height);
                }
                else
                {
                    _detailsPanel.Location = new System.Drawing.Point(CustomControls.ImageHelper.FrameLeftPixel.Width,
                                                                       CustomControls.ImageHelper.FrameTopPixel.Height);
                }

                Controls.Add(_detailsPanel);
            }
        }

        public void ResizeMe()
        {
            if (!hasBeenScaled)
            {
                // The window size is the panel size plus the left and right borders and the top
                // and bottom borders. For example, a 400x300 panel with borders of 5, 5, 30 and 5
                // pixels gives 410x335.
                Size = new System.Drawing.Size(_detailsPanel.Width +
                                                CustomControls.ImageHelper.Unscaled.FrameLeftPixel.Width +
                                                CustomControls.ImageHelper.Unscaled.FrameRightPixel.Width,
                                                _detailsPanel.Height +
                                                CustomControls.ImageHelper.Unscaled.FrameTopPixel.Height +
                                                CustomControls.ImageHelper.Unscaled.FrameBottomPixel.Height);
            }
            else
            {
                Size = new System.Drawing.Size(_detailsPanel.Width +
                                               CustomControls.ImageHelper.FrameLeftPixel.Width +
                                               CustomControls.ImageHelper.FrameRightPixel.Width,
                                               _detailsPanel.Height +
                                               CustomControls.ImageHelper.FrameTopPixel.Height +
                                               CustomControls.ImageHelper.FrameBottomPixel.Height);
            }
        }

        #region IScalable Members

        public void DoPrescalingWork()
        {

            return;
        }

        public void DoPostScalingWork()
        {
            hasBeenScaled = true;

            return;
        }

        #endregion

        #endregion
        #region Special Events

        #endregion
    }
}
