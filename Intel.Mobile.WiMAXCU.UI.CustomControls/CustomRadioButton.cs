/*
 * Radio-style option on CustomButtonLabelPair with a Checked flag that also makes the label bold.
 * Every change of Checked raises Selected, whether it comes from a click or from code. A click or
 * Space release flips Checked, so clicking a checked button unchecks it. The image is chosen from
 * ImageHelper by checked state and control state, and any grouping across several buttons is left
 * to the Selected handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Provides a label and a button.
    /// </summary>
    [ToolboxItem(true)]
    public class CustomRadioButton : Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonLabelPair
    {
        #region Events
        public delegate void CheckChangedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised for every change of Checked in either direction, including changes set from code,
        /// and raised before the repaint.
        /// </summary>
        public event CheckChangedDelegate Selected;
        #endregion

        #region Attributes
        private bool _checked;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomRadioButton()
        {
            _bitmapNormal = ImageHelper.BtnRadioFull;
            _bitmapRollover = ImageHelper.BtnRadioFullRoll;
            _bitmapPressed = ImageHelper.BtnRadioFullDn;
            // Stored so that the base layout code has image sizes; painting uses GetBitmapToDraw
            // instead.
            _bitmapDisabled = ImageHelper.BtnRadioFullNa;

            // Tabbing turned off.
            this.TabStop = false;
        }
        #endregion

        #region Private methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomRadioButton));
            this.SuspendLayout();
            // 
            // $this
            // 
            this.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapDisabled")));
            this.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapNormal")));
            this.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapPressed")));
            this.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapRollover")));
            this.Name = "CustomRadioButton";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion




        #endregion

        #region Properties
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    // _labelBold makes GetFont return a bold font, so a checked button's label is
                    // drawn bold.
                    _labelBold = value;
                    if (Selected != null)
                    {
                        Selected(this, EventArgs.Empty);
                    }
                    Invalidate();
                }
            }
        }
        #endregion

        #region Protected methods
        protected override System.Drawing.Bitmap GetBitmapToDraw()
        {
            Bitmap bitmapToDraw = null;
            // Checked state picks the full or empty images, then the order is disabled, pressed
            // with the pointer inside, rollover with the pointer inside, and normal.
            if (_checked)
            {
                if (!Enabled)
                {
                    bitmapToDraw = ImageHelper.BtnRadioFullNa;
                }
                else if (_pressed && _mouseOverButton)
                {
                    bitmapToDraw = ImageHelper.BtnRadioFullDn;
                }
                else if (_rollover && _mouseOverButton)
                {
                    bitmapToDraw = ImageHelper.BtnRadioFullRoll;
                }
                else
                {
                    bitmapToDraw = ImageHelper.BtnRadioFull;
                }
            }
            else
            {
                if (!Enabled)
                {
                    bitmapToDraw = ImageHelper.BtnRadioEmptyNa;
                }
                else if (_pressed && _mouseOverButton)
                {
                    bitmapToDraw = ImageHelper.BtnRadioEmptyDn;
                }
                else if (_rollover && _mouseOverButton)
                {
                    bitmapToDraw = ImageHelper.BtnRadioEmptyRoll;
                }
                else
                {
                    bitmapToDraw = ImageHelper.BtnRadioEmpty;
                }
            }

            return bitmapToDraw;
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (!MouseHelper.IgnoreMouseClick(e, this, Enabled))
            {
                // Flips rather than only sets, so a second click unchecks the button and raises
                // Selected again.
                if (Checked)
                {
                    Checked = false;
                }
                else
                {
                    Checked = true;
                }
            }
            // Always called, so the base method clears _pressed and repaints.
            base.OnMouseUp(e);
        }
        #endregion
    }
}
