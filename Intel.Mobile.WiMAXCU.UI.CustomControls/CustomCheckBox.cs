/*
 * Check box built on CustomButtonLabelPair that flips its Checked value on each accepted release
 * and reports the new value through CheckedChanged. Its GetBitmapToDraw override ignores the
 * stored button images and picks a full or empty check image from ImageHelper for the disabled,
 * pressed, rollover or normal state. The constructor stores the full images only so that the base
 * layout code has image sizes to measure.
 */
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
    public class CustomCheckBox : Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButtonLabelPair
    {
        #region Events
        public delegate void CheckChangedDelegate(object sender, bool isChecked);
        /// <summary>
        /// Raised only from OnMouseUp. Setting Checked from code changes the image but raises
        /// nothing.
        /// </summary>
        public event CheckChangedDelegate CheckedChanged;
        #endregion

        #region Attributes
        private bool _checked;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomCheckBox()
        {
            // Runs after the base constructor. _bitmapNormal gives the image width and height that
            // label placement and ResizeMe use.
            _bitmapNormal = ImageHelper.BtnCheckboxFull;
            _bitmapRollover = ImageHelper.BtnCheckboxFullRoll;
            _bitmapPressed = ImageHelper.BtnCheckboxFullDn;
            _bitmapDisabled = ImageHelper.BtnCheckboxFullNA;
        }

        #endregion

        #region Private methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomCheckBox));
            this.SuspendLayout();
            // 
            // $this
            // 
            this.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapDisabled")));
            this.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapNormal")));
            this.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapPressed")));
            this.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapRollover")));
            this.Name = "CustomCheckBox";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Checked
        /// </summary>
        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                // Setting the current value does nothing, so it causes no repaint.
                if (_checked == value)
                    return;
                _checked = value;
                Invalidate();
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Determine which bitmap needs to be drawn.
        /// </summary>
        /// <returns>Bitmap</returns>
        protected override Bitmap GetBitmapToDraw()
        {
            Bitmap bitmapToDraw = null;
            // Checked state picks the image set, then the order is disabled, pressed with the
            // pointer inside, rollover with the pointer inside, and normal.
            if (_checked)
            {
                if (!Enabled)
                {
                    bitmapToDraw = ImageHelper.BtnCheckboxFullNA;
                }
                else
                {
                    if (_pressed && _mouseOverButton)
                    {
                        bitmapToDraw = ImageHelper.BtnCheckboxFullDn;
                    }
                    else
                    {
                        if (_rollover && _mouseOverButton)
                        {
                            bitmapToDraw = ImageHelper.BtnCheckboxFullRoll;
                        }
                        else
                        {
                            bitmapToDraw = ImageHelper.BtnCheckboxFull;
                        }
                    }
                }
            }
            else
            {
                if (!Enabled)
                {
                    bitmapToDraw = ImageHelper.BtnCheckboxEmptyNA;
                }
                else
                {
                    if (_pressed && _mouseOverButton)
                    {
                        bitmapToDraw = ImageHelper.BtnCheckboxEmptyDn;
                    }
                    else
                    {
                        if (_rollover && _mouseOverButton)
                        {
                            bitmapToDraw = ImageHelper.BtnCheckboxEmptyRoll;
                        }
                        else
                        {
                            bitmapToDraw = ImageHelper.BtnCheckboxEmpty;
                        }
                    }
                }
            }

            return bitmapToDraw;
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (!MouseHelper.IgnoreMouseClick(e, this, Enabled))
            {
                // Each accepted release flips the value; an unchecked box becomes checked and
                // raises CheckedChanged with true.
                if (Checked)
                {
                    Checked = false;
                }
                else
                {
                    Checked = true;
                }
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, Checked);
                }
            }
            // Always called, so the base method clears _pressed and repaints after the toggle.
            base.OnMouseUp(e);
        }
        #endregion

    }
}
