/*
 * Base control that draws a state image at the top-left, with a text label to its right. Mouse and
 * focus handlers keep protected state flags and invalidate. OnPaint asks the virtual
 * GetBitmapToDraw for an image, so subclasses can choose images from their own state. It then
 * draws the label on one line or on several lines, which GetLinesToDraw splits at space, '-', '_'
 * or '/' to fit the control width. ResizeMe measures the same lines to set the height, and also
 * the width when the label is single-line. Both layout and painting read _bitmapNormal's size, so
 * it must be set before either runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Provides a label and a button.
    /// </summary>
    [ToolboxItem(true)]
    public class CustomButtonLabelPair : System.Windows.Forms.UserControl, ICustomControl
    {
        #region Constants
        /// <summary>
        /// Gap between the image and the label, and also the right margin that ResizeMe adds after
        /// the text.
        /// </summary>
        private const int _horizPixelsBetweenIconAndText = 3;
        private const int _vertPixelsBetweenLinesOfText = 2;
        #endregion

        #region Attributes
        #region private
        private System.ComponentModel.IContainer components;
        private Color _labelForeColor = Color.Black;
        /// <summary>
        /// Characters where GetLongestDrawableLine may end a line; filled by
        /// CustomInitializeComponents.
        /// </summary>
        private List<char> _validLineBreakChars = new List<char>();
        private string _labelText = "";
        #endregion

        #region protected
        /// <summary>
        /// Read only by GetFont, which makes the label bold for CustomRadioButton instances.
        /// </summary>
        protected bool _labelBold;
        protected bool _multiLine;
        protected bool _hasFocus;
        protected bool _mouseOverButton;
        protected bool _pressed;
        protected bool _rollover;
        /// <summary>
        /// These images are set by subclass constructors. The base GetBitmapToDraw returns them
        /// directly, and _bitmapNormal's width and height drive label placement and sizing.
        /// </summary>
        protected Bitmap _bitmapNormal;
        protected Bitmap _bitmapPressed;
        protected Bitmap _bitmapRollover;
        protected Bitmap _bitmapDisabled;
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomButtonLabelPair()
        {
            InitializeComponent();

            // Perform other initialization work.
            CustomInitializeComponents();
        
            // Make the background transparent on the labels.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
        #endregion

        #region Private methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();            
                }
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtonLabelPair));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomButtonLabelPair";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// The image properties below only store the bitmap; they neither resize nor repaint.
        /// </summary>
        public Bitmap ButtonBitmapNormal
        {
            get
            {
                return _bitmapNormal;
            }
            set
            {
                _bitmapNormal = value;
            }
        }
        public Bitmap ButtonBitmapRollover
        {
            get
            {
                return _bitmapRollover;
            }
            set
            {
                _bitmapRollover = value;
            }
        }
        public Bitmap ButtonBitmapPressed
        {
            get
            {
                return _bitmapPressed;
            }
            set
            {
                _bitmapPressed = value;
            }
        }
        public Bitmap ButtonBitmapDisabled
        {
            get
            {
                return _bitmapDisabled;
            }
            set
            {
                _bitmapDisabled = value;
            }
        }
        /// <summary>
        /// Controls whether GetLinesToDraw wraps the label. Changing it does not resize or repaint;
        /// ResizeMe must be called again.
        /// </summary>
        public bool MultiLine
        {
            get
            {
                return _multiLine;
            }
            set
            {
                _multiLine = value;
            }
        }
        /// <summary>
        /// Overrides Control.Text with a private field and repaints, but does not resize; call
        /// ResizeMe afterwards.
        /// </summary>
        public override string Text
        {
            get
            {
                return _labelText;
            }
            set
            {
                _labelText = value;
                Invalidate();
            }
        }
        /// <summary>
        /// The stored colour is used for an enabled label; a disabled label is painted in GrayText
        /// instead.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return _labelForeColor;
            }
            set
            {
                _labelForeColor = value;
                Invalidate();
            }
        }
        #endregion

        #region Protected methods
        protected override void OnGotFocus(EventArgs e)
        {
            _hasFocus = true;
            Invalidate();
            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            _hasFocus = false;
            Invalidate();
            base.OnLostFocus(e);
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Set before the button and Enabled checks, so a right-button or disabled press still
            // marks the control pressed without a repaint. The next release clears it.
            _pressed = true;
            if (e.Button != MouseButtons.Left)
                return;
            if (!Enabled)
                return;
            Invalidate();
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            // Cleared on every release, even when the rest is skipped. Subclasses such as
            // CustomCheckBox act before calling this base method.
            _pressed = false;
            if (!Enabled)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            Invalidate();
            base.OnMouseUp(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // The flag follows the pointer even while disabled. Repainting and the base event
            // happen only when enabled.
            _rollover = true;
            if (!Enabled)
                return;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            _rollover = false;
            if (!Enabled)
                return;
            Invalidate();
            base.OnMouseLeave(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool inside = false;
            if (ClientRectangle.Contains(e.Location))
                inside = true;
            if (_mouseOverButton != inside)
            {
                _mouseOverButton = inside;
                Invalidate();
            }
            base.OnMouseMove(e);
        }
        /// <summary>
        /// OnKeyUp (This override is required so that when an object gets focus, the keyboard 
        /// can be used to push the button.)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Synthesizes a left-button release at (0,0), so subclass OnMouseUp overrides toggle
            // their state on Space as they do on a click.
            if (e.KeyValue == (int)Keys.Space)
            {
                // KeyEventArg values are supposed to be unique to each key but that is not
                // the case, so the straight number of the spacebar had to be used.
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }

            base.OnKeyUp(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw a checkbox image of a given size.  
            Bitmap bitmapToDraw = this.GetBitmapToDraw();

            // Draw the checkbox.
            Point point1 = new Point(0, 0);
            // Upper-left, upper-right and lower-left points draw the image at its own size at
            // (0,0).
            Point point2 = new Point(bitmapToDraw.Width, 0);
            Point point3 = new Point(0, bitmapToDraw.Height);
            Point[] destinationPoints = { point1, point2, point3 };
            e.Graphics.DrawImage(bitmapToDraw, destinationPoints);

            // Write a text label to the side of the checkbox.
            Color labelForeColor = _labelForeColor;
            if (!Enabled)
                labelForeColor = System.Drawing.SystemColors.GrayText;

            // The paint font is bold for a checked CustomRadioButton; otherwise it is the
            // control's own Font.
            Font font = GetFont(false);
            SizeF stringSize = e.Graphics.MeasureString(_labelText, font);
            // Centres the label's full one-line height on the image. For example, a 16 pixel image
            // and 13 pixel text give (16-13)/2 = 1.5, truncated to 1; text taller than the image
            // starts above 0.
            int y = (int)(((float)_bitmapNormal.Height - stringSize.Height) / 2);
            int originalTopOfText = y;
            string[] linesToDraw = this.GetLinesToDraw();
            int longestRow = 0;
            for (int i = 0; i < linesToDraw.Length; i++)
            {
                // Lines after the first are separated by 2 pixels. After the loop, y is the bottom
                // of the last line.
                if (i > 0)
                    y += _vertPixelsBetweenLinesOfText;
                e.Graphics.DrawString(linesToDraw[i], font, new SolidBrush(labelForeColor), this.GetLabelXOffset(), y);
                stringSize = e.Graphics.MeasureString(linesToDraw[i], font);
                y += (int)stringSize.Height;
                // Tracks the widest line so the focus rectangle covers it plus 2 pixels.
                if (stringSize.Width > longestRow)
                    longestRow = (int)stringSize.Width;
            }

            if (_hasFocus)
            {
                // The rectangle surrounds the label only, not the image. Its height argument is
                // the final y.
                ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(this.GetLabelXOffset(), originalTopOfText, longestRow + 2, y));
            }

            base.OnPaint(e);

        }
        /// <summary>
        /// CustomInitializeComponents
        /// Perform any operations required initialize the object.
        /// </summary>
        private void CustomInitializeComponents()
        {
            // The list is searched by GetLongestDrawableLine; the break character itself starts
            // the next line, so a space is trimmed away but '-', '_' or '/' stays.
            _validLineBreakChars.Add(' ');
            _validLineBreakChars.Add('-');
            _validLineBreakChars.Add('_');
            _validLineBreakChars.Add('/');
        }

        #endregion

        #region Private functions
        /// <summary>
        /// GetLabelXOffset
        /// </summary>
        private int GetLabelXOffset()
        {
            // For example, a 13 pixel wide image puts the text at x = 16.
            return _bitmapNormal.Width + _horizPixelsBetweenIconAndText;
        }

        protected virtual Bitmap GetBitmapToDraw()
        {
            Bitmap bitmapToDraw = null;
            // Disabled wins over every other state. A pressed look needs both _pressed and the
            // pointer inside the control.
            if (!Enabled)
            {
                bitmapToDraw = _bitmapDisabled;
            }
            else
            {
                if (_pressed && _mouseOverButton)
                {
                    bitmapToDraw = _bitmapPressed;
                }
                else
                {
                    if (_rollover && _mouseOverButton)
                    {
                        bitmapToDraw = _bitmapRollover;
                    }
                    else
                    {
                        bitmapToDraw = _bitmapNormal;
                    }
                }
            }

            return bitmapToDraw;
        }

        private Font GetFont(bool returnBoldFontOnly)
        {
            // Only CustomRadioButton instances get a new font; for other controls
            // returnBoldFontOnly has no effect.
            Font font = this.Font;

            // The radio button font should toggle bold/regular depending on if it is checked.
            if (this is CustomRadioButton)
            {
                // Layout callers pass true, so a radio label is measured bold and fits whether or
                // not it is checked.
                if (_labelBold || returnBoldFontOnly)
                    font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                else
                    font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular);
            }
            return font;
        }
        
        private string[] GetLinesToDraw()
        {
            // An empty label draws no lines.
            if (String.IsNullOrEmpty(_labelText))
                return new string[0];

            // Single line labels don't need to be split into arrays.
            if (!_multiLine)
            {
                return new string[] { _labelText };
            }

            // Multiline labels must be.
            string string2Draw = _labelText; 
            List<string> arrRetVal = new List<string>();
            // Each pass takes the longest prefix that fits and trims it, then continues with the
            // trimmed remainder. The loop stops when a prefix covers the whole remaining text.
            while (string2Draw != null)
            {
                string longestLine = GetLongestDrawableLine(string2Draw);
                arrRetVal.Add(longestLine.Trim());
                if (longestLine.Length == string2Draw.Length)
                {
                    string2Draw = null;
                }
                else
                {
                    // The remainder starts at the break character. For "abc-def" broken after
                    // "abc", the next line is "-def".
                    string2Draw = string2Draw.Substring(longestLine.Length);
                    string2Draw = string2Draw.Trim();
                }
            }
            return arrRetVal.ToArray();
        }

        /// <summary>
        /// GetLongestDrawableLine
        /// Return the longest string which will fit on a line
        /// </summary>
        /// <returns></returns>
        public string GetLongestDrawableLine(string str)
        {
            Font f = GetFont(true);

            // The usable width is the control width minus the image and gap. Multi-line layout
            // therefore depends on Width having been set beforehand.
            int control_width = this.Width - GetLabelXOffset();

            if ((str == null) || (str.Length == 0))
                return "";
            // A single character cannot be split and is returned whole.
            if (str.Length == 1)
                return str;


            using (Graphics g = this.CreateGraphics())
            {
            int strWidth = SizeHelper.MeasureDisplayStringWidth(g, str, f);
            // Text that already fits is returned unchanged, with no break search.
            if (strWidth <= control_width)
                return str;

            int breakIndex = 1;
            string line = null;
            while(breakIndex < str.Length)
            {
                // Only positions holding a break character are candidates, and the candidate ends
                // just before that character.
                if (_validLineBreakChars.Contains(str[breakIndex]))
                {
                    string candidate = str.Substring(0, breakIndex);
                    int newWidth = SizeHelper.MeasureDisplayStringWidth(g, candidate, f);
                    // The first candidate is always accepted even if it is too wide. Later
                    // candidates are accepted only while they fit, and the first one that does not
                    // fit stops the search.
                    if (line != null)
                    {
                    if (newWidth > control_width)
                        return line;
                    }
                    line = candidate;
                }
                breakIndex++;
            }

        
            // Text with no break character is returned whole even if it is wider than the control.
            if (line != null)
            return line;

        return str;
            }
        }

        public void ResizeMe()
        {
            // Does nothing without text or a font, so the control keeps its current size.
            if (String.IsNullOrEmpty(_labelText) || this.Font == null)
                return;

            if (_multiLine)
            {
                string[] linesToDraw = this.GetLinesToDraw();
                int height = 0;
                Font font = GetFont(true);

                using (Graphics g = CreateGraphics())
                {
                    for (int i = 0; i < linesToDraw.Length; i++)
                    {
                        if (i > 0)
                            height += _vertPixelsBetweenLinesOfText;
                        SizeF stringSize = g.MeasureString(linesToDraw[i], font);
                        // Each line adds its height plus 1, with 2 more between lines. Two 15
                        // pixel lines give 16 + 2 + 16 = 34.
                        height += (int)stringSize.Height + 1;
                    }
                }

                if (height > 0)
                {
                    base.Height = height;
                    // The height is never smaller than the image. In multi-line mode the width
                    // stays as it is, because the wrapping used that width.
                    if (_bitmapNormal.Height > base.Height)
                        base.Height = _bitmapNormal.Height;
                }
            }
            else
            {
                Font font = GetFont(true);

                SizeF stringSize;
                using (Graphics g = CreateGraphics())
                    stringSize = g.MeasureString(_labelText, font);
                if (_bitmapNormal.Height > stringSize.Height)
                    base.Height = _bitmapNormal.Height;
                else
                    base.Height = (int)stringSize.Height;
                // For example, a 13 pixel image and 80.4 pixel text give 16 + 80 + 3 = 99.
                Width = GetLabelXOffset() + (int)stringSize.Width + _horizPixelsBetweenIconAndText;
            }
        }

        #endregion
    }
}
