/*
 * Builds the Preferences dialog as a dialog-type CustomForm holding one PreferencesPanel, which is
 * given the dialog as its owner. The constructor sets the form's style first, then makes the
 * panel, places it inside the frame and sizes the form around it. The panel is loaded on load and
 * cleaned up on close, each before the base handler runs.
 */
using System;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.UI.CustomControls;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The Preferences dialog: a frame around the PreferencesPanel.
    /// </summary>
    public class PreferencesDialog : CustomForm
    {
        #region Constructors
        public PreferencesDialog()
        {
            InitializeComponent();
            CustomInitializeComponents();
        }
        #endregion

        #region Methods (public)
        /// <summary>
        /// The tabs are loaded from the stored settings each time the dialog shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // InitPanel runs before base.OnLoad raises Load, so Load handlers see the stored
            // settings already in the tabs.
            _preferencesPanel.InitPanel();
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            _preferencesPanel.CleanUp();
            base.OnClosed(e);
        }
        #endregion

        #region Methods (private)
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PreferencesDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormType = Intel.Mobile.WiMAXCU.UI.CustomControls.FormTypeEnum.Dialog;
            this.Name = "PreferencesDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The panel sits inside the frame images; the dialog is the panel's size plus the frame.
        /// </summary>
        private void CustomInitializeComponents()
        {
            Text = PreferencesDlgStringHelper.GetString("PreferencesDialog_Title");
            BackColor = CustomForm.FormBackColor;

            _preferencesPanel = new PreferencesPanel(this);
            _preferencesPanel.Location = new System.Drawing.Point(ImageHelper.FrameLeftPixel.Width, ImageHelper.FrameTopPixel.Height);
            Controls.Add(_preferencesPanel);

            // The panel's size is taken right after it is made, so its constructor must settle it;
            // a 400x300 panel with 5-pixel frame edges gives a 410x310 dialog.
            Size = new System.Drawing.Size(_preferencesPanel.Width + ImageHelper.FrameLeftPixel.Width + ImageHelper.FrameRightPixel.Width,
                _preferencesPanel.Height + ImageHelper.FrameTopPixel.Height + ImageHelper.FrameBottomPixel.Height);
        }
        #endregion

        #region Members
        private PreferencesPanel _preferencesPanel;
        #endregion
    }
}
