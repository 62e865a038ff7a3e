#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;

#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// This class provides the control to display the tabs for main navigation.
    /// </summary>
    public class CustomTabControl : TabControl
    {
        private System.ComponentModel.Container components = null;
        private bool _hasFocus = false;
        private bool _rollover = false;
        private int _rolloverTabIndex = -1;

        /// <summary>
        /// The CustomTabControl constructor.
        /// </summary>
        public CustomTabControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Changed control styles to reduce image flickering
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion Component Designer generated code

        #region Standard Event Handler Overrides
        /// <summary>
        /// OnGotFocus Override
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _hasFocus = true;
            Invalidate();
        }

        /// <summary>
        /// OnLostFocus Override
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            _hasFocus = false;
            Invalidate();
        }

        /// <summary>
        /// OnMouseEnter Override
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            // The flag is set before the base call so any MouseEnter handler already sees the
            // rollover state.
            _rollover = true;
            Invalidate();
            base.OnMouseEnter (e);
        }

        /// <summary>
        /// OnMouseLeave Override
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            _rollover = false;
            Invalidate();
            base.OnMouseLeave (e);
        }

        /// <summary>
        /// OnMouseMove Override
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // See which tab this is over
            int newIndex = -1;
            // Stops at the first tab containing the cursor; -1 means the cursor is over no tab or
            // over the selected tab, which never gets a rollover look.
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                {
                    // If it's over the active tab, don't roll over it
                    if (i == SelectedIndex)
                    {
                        newIndex = -1;
                    }
                    else
                    {
                        newIndex = i;
                    }
                    break;
                }
            }

            // Repaints only when the hovered tab changes, not on every mouse move.
            if (_rolloverTabIndex != newIndex)
            {
                _rolloverTabIndex = newIndex;
                Invalidate();
            }

            base.OnMouseMove (e);
        }

        /// <summary>
        /// Renders the control's surface.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);

            e.Graphics.Clear(Color.White);

            // With no tabs SelectedTab is null, so only the white background is painted.
            if (TabCount <= 0)
                return;

            // Draw a border around the selected page area
            Rectangle selectedRectBorder = SelectedTab.Bounds;
            // Grows the page bounds by 2 px left and right and 1 px top and bottom, so the grey
            // border sits just outside the page.
            selectedRectBorder.Inflate(2, 1);
            ControlPaint.DrawBorder(e.Graphics, selectedRectBorder, Color.FromArgb(153, 153, 153), ButtonBorderStyle.Solid);

            // Draw each tab page
            for (int index = 0; index < TabCount; index++)
            {
                TabPage tabPage = TabPages[index];
                Rectangle tabRect = GetTabRect(index);

                if (index == SelectedIndex)
                {
                    DrawTabPage(index, tabRect, tabPage.Text, true, e);
                }
                else
                {
                    DrawTabPage(index, tabRect, tabPage.Text, false, e);
                }
                // Each tab starts drawing with no leftover transform.
                e.Graphics.ResetTransform();
            }
        }
        #endregion Standard Event Handler Overrides

        #region Custom Member Functions

        /// <summary>
        /// Draws a tab page
        /// </summary>
        /// <param name="tabPageIndex"></param>
        /// <param name="TabRect"></param>
        /// <param name="TabText"></param>
        /// <param name="Selected"></param>
        /// <param name="e">Specifies the paint event arguments.</param>
        private void DrawTabPage(int tabPageIndex, Rectangle TabRect, string TabText, bool Selected, PaintEventArgs e)
        {
            // Tab images are drawn at y = 0 whatever TabRect.Y is, while the text below is centred
            // on TabRect.Y.
            int x = TabRect.X;
            int y = 0;

            Point left, right, bottom;

            Bitmap leftImage = GetLeftImage(Selected, tabPageIndex);
            Bitmap repeatingImage = GetRepeatingImage(Selected, tabPageIndex);
            Bitmap rightImage = GetRightImage(Selected, tabPageIndex);

            // Width left for the tiled middle, e.g. a 90 px tab with 6 px caps gives 78 px. At
            // zero or less the middle is skipped and the caps overrun the tab.
            int stretch = TabRect.Width - leftImage.Width - rightImage.Width;

            // Set the type of interpolation to use when resizing the images
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            // Nearest-neighbour sampling with half-pixel offset keeps the tiled pixels sharp and
            // stops edge blending where the pieces meet.
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

            // Define the parallelogram for the left image
            left = new Point(x, y);
            // The three points are upper-left, upper-right and lower-left, so the cap is drawn at
            // its own size with no scaling.
            right = new Point((x + leftImage.Width), y);
            bottom = new Point(x, (y + leftImage.Height));

            Point[] leftPoints = new Point[]{left, right, bottom};

            // Draw the left image
            e.Graphics.DrawImage(leftImage, leftPoints);
            x += leftImage.Width;

            // Create a texture brush based on the image in the repeating bitmap
            TextureBrush brush = new TextureBrush(repeatingImage, System.Drawing.Drawing2D.WrapMode.Tile);

            // Draw the repeating image for the length of the tab label
            if (stretch > 0)
            {
                // The brush tiles the repeating bitmap across the stretch width at the bitmap's
                // own height.
                Rectangle repeatingRectangle = new Rectangle(x, y, stretch, repeatingImage.Height);
                e.Graphics.FillRectangle(brush, repeatingRectangle);
                x += stretch;
            }

            // Get rid of the texture brush
            brush.Dispose();

            left = new System.Drawing.Point(x, y);
            right = new System.Drawing.Point((x + rightImage.Width), y);
            bottom = new System.Drawing.Point(x, (y + rightImage.Height));

            Point[] rightPoints = new Point[]{left, right, bottom};

            // Draw the right side image
            e.Graphics.DrawImage(rightImage, rightPoints);

            if (TabText != null && TabText.Length > 0)
            {
                int tabStringWidth = SizeHelper.MeasureDisplayStringWidth(e.Graphics, TabText, Font);
                int tabStringHeight = (int)e.Graphics.MeasureString(TabText, Font).Height;
                // The centring division is done in integers before the float conversion, e.g.
                // width 90, text 40 gives X + 25.
                float tabControlLeft = (float)TabRect.X + (TabRect.Width - tabStringWidth)/2;
                // Adds 2 px below true centre.
                float tabControlTop = (float)TabRect.Y + (TabRect.Height - tabStringHeight)/2+2;

                Brush textBrush = new SolidBrush(Color.FromArgb(0, 0, 0));

                // A disabled control draws grey text on every tab.
                if (!Enabled)
                {
                    textBrush = new SolidBrush(Color.FromArgb(183, 183, 183));
                }

                // Draw the text in the center of the tab
                e.Graphics.DrawString(TabText, this.Font, textBrush, tabControlLeft, tabControlTop);
                
                if (_hasFocus)
                {
                    // The focus rectangle is drawn only on the selected tab and only while the
                    // control has focus, sized to the text.
                    if (Selected)
                    {
                        Rectangle rect = new Rectangle(new Point((int)tabControlLeft, (int)tabControlTop), new Size(tabStringWidth, tabStringHeight));
                        ControlPaint.DrawFocusRectangle(e.Graphics, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the appropriate left-side image to work with
        /// </summary>
        private Bitmap GetLeftImage(bool Selected, int tabPageIndex)
        {
            Bitmap leftImage;

            // Order of precedence: disabled, then selected, then hovered, then normal. Selected
            // and hovered cannot both apply, because the rollover index is never the selected
            // index.
            if (!Enabled)
            {
                leftImage = ImageHelper.TabLeftRoundNA;
            }
            else if (Selected)
            {
                leftImage = ImageHelper.TabLeftRoundSelected;
            }
            else if (_rollover && _rolloverTabIndex == tabPageIndex)
            {
                // Needs both the cursor inside the control and this tab's index. The index alone
                // can stay set after the cursor leaves.
                leftImage = ImageHelper.TabLeftRoundRollDN;
            }
            else
            {
                leftImage = ImageHelper.TabLeftRoundDN;
            }

            return leftImage;
        }

        /// <summary>
        /// Gets the appropriate repeating image to work with
        /// </summary>
        private Bitmap GetRepeatingImage(bool Selected, int tabPageIndex)
        {
            // Same precedence as GetLeftImage, so the three pieces of one tab always come from the
            // same state.
            Bitmap repeatingImage;

            if (!Enabled)
            {
                repeatingImage = ImageHelper.TabPixelNA;
            }
            else if (Selected)
            {
                repeatingImage = ImageHelper.TabPixelSelected;
            }
            else if (_rollover && _rolloverTabIndex == tabPageIndex)
            {
                repeatingImage = ImageHelper.TabPixelRollDN;
            }
            else
            {
                repeatingImage = ImageHelper.TabPixelDN;
            }

            return repeatingImage;
        }

        /// <summary>
        /// Gets the appropriate right-side image to work with
        /// </summary>
        private Bitmap GetRightImage(bool Selected, int tabPageIndex)
        {
            // Same precedence as GetLeftImage.
            Bitmap rightImage;

            if (!Enabled)
            {
                rightImage = ImageHelper.TabRightRoundNA;
            }
            else if (Selected)
            {
                rightImage = ImageHelper.TabRightRoundSelected;
            }
            else if (_rollover && _rolloverTabIndex == tabPageIndex)
            {
                rightImage = ImageHelper.TabRightRoundRollDN;
            }
            else
            {
                rightImage = ImageHelper.TabRightRoundDN;
            }

            return rightImage;
        }
        #endregion Custom Member Functions

    }
}
