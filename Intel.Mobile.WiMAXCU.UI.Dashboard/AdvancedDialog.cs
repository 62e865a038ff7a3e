/*
 * Builds the Advanced dialog as a dialog-type CustomForm holding one AdvancedPanel, which is made
 * with the dialog as its owner. The constructor sets the form's style first, then creates the
 * panel and sizes the form around it. The panel is set up on load and cleaned up on close, each
 * before the base handler runs.
 */
using System;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The Advanced dialog: a frame around the AdvancedPanel.
    /// </summary>
    public class AdvancedDialog : CustomForm
    {
        #region Constructors
        public AdvancedDialog()
        {
            InitializeComponent();
            CustomInitializeComponents();
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// The tabs are brought up to date each time the dialog shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // InitPanel runs before base.OnLoad raises Load, so any Load handler sees the panel
            // already filled.
            _advancedPanel.InitPanel();
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            _advancedPanel.CleanUp();
            base.OnClosed(e);
        }
        #endregion

        #region Methods (private)
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AdvancedDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormType = Intel.Mobile.WiMAXCU.UI.CustomControls.FormTypeEnum.Dialog;
            this.Name = "AdvancedDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The panel sits inside the frame images; the dialog is the panel's size plus the frame.
        /// </summary>
        private void CustomInitializeComponents()
        {
            Text = AdvancedDlgStringHelper.GetString("AdvancedDialog_Title");
            BackColor = CustomForm.FormBackColor;

            _advancedPanel = new AdvancedPanel(this);
            _advancedPanel.Location = new System.Drawing.Point(ImageHelper.FrameLeftPixel.Width, ImageHelper.FrameTopPixel.Height);
            Controls.Add(_advancedPanel);

            // The panel's size is read just after it is made, so it must be final by then; a
            // 400x300 panel inside 5-pixel frame edges gives a 410x310 dialog.
            Size = new System.Drawing.Size(_advancedPanel.Width + ImageHelper.FrameLeftPixel.Width + ImageHelper.FrameRightPixel.Width,
                _advancedPanel.Height + ImageHelper.FrameTopPixel.Height + ImageHelper.FrameBottomPixel.Height);
        }
        #endregion

        #region Members
        private AdvancedPanel _advancedPanel;
        #endregion
    }
}
