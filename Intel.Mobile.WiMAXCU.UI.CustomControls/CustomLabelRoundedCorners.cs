/*
 * Paints a pill-shaped label. It draws left and right end-cap bitmaps, fills a band of
 * BackgroundColor between them, then adds an optional icon followed by the text, all centred
 * vertically. Setting Text or Icon repaints only when the value really changes, while
 * BackgroundColor and UniqueID are just stored. The static GetSizes uses the same padding, spacing
 * and icon-height cap as OnPaint, so callers can size the control for a value before it paints.
 * UniqueID starts at -1 and is only stored and returned here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{

    [ToolboxItem(true)]
    public partial class CustomLabelRoundedCorners : UserControl
    {
        //------------------------------------------------------
        //
        //  Private Members
        //
        //------------------------------------------------------
        #region Private Members

        Color _backgroundColor = System.Drawing.Color.FromArgb(210, 234, 251);

        // Initialize this to an invalid value
        int _uniqueID = -1;

        /*
         * For measurements and sizes
         */
        private static int _endPadding = 2;
        /// <summary>
        /// This gap between the icon and the text is added in both GetSizes and OnPaint.
        /// </summary>
        private static int _spacing = 3;
        /// <summary>
        /// Icons taller than this are drawn and measured 22 px high but keep their full width.
        /// </summary>
        private static int _maxIconHeight = 22;

        #endregion Private Members

        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------
        #region Public Methods

        public CustomLabelRoundedCorners()
        {
            InitializeComponent();

            CustomInitializeComponents();

            // With a transparent back colour, the parent shows wherever OnPaint draws nothing.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        #endregion Public Methods

        //------------------------------------------------------
        //
        //  Public Members
        //
        //------------------------------------------------------
        #region Public Members

        private string _text = "~TBD~";

        public override string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // Assigning an equal string skips the repaint.
                if (_text != value)
                {
                    _text = value;
                    Invalidate();
                }
            }
        }

        private Bitmap _icon;

        /// <summary>
        /// Icon to display along with the text
        /// </summary>
        public Bitmap Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                // Repaints only when ImageHelper.ImagesAreSame reports that the two bitmaps
                // differ.
                if (ImageHelper.ImagesAreSame(_icon, value) == false)
                {
                    _icon = value;
                    Invalidate();
                }
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                // This setter does not invalidate, so a new colour appears at the next repaint
                // caused by something else.
                _backgroundColor = value;
            }
        }

        /*
         * Unique ID used to track transition between changes in
         * content for quicker labels in particular
         * 
         * Default is to be invalid
         */
        public int UniqueID
        {
            get
            {
                return _uniqueID;
            }
            set
            {
                _uniqueID = value;
            }
        }

        /*
         * Mostly used to help with spacing with labels
         */
        public static void GetSizes(Graphics g, String theLabel, String theValue,
            Image theIcon, Font labelFont, Font valueFont, ref int labelWidth, ref int valueWidth,
            ref int valueHeight)
        {
            // labelWidth is the plain text width. Only the value side gets the end caps and
            // padding.
            labelWidth = SizeHelper.MeasureDisplayStringWidth(g, theLabel, labelFont);

            SizeF valueSize = g.MeasureString(theValue, valueFont);

            // The height is one measured line plus 7 px.
            valueHeight = (int)valueSize.Height + 7;

            valueWidth = SizeHelper.MeasureDisplayStringWidth(g, theValue, valueFont);

            // The width is the text, plus 2 px of padding on each side, plus both end-cap widths,
            // plus the icon width and 3 px of spacing when there is an icon.
            valueWidth = valueWidth + _endPadding * 2;

            valueWidth += ImageHelper.CircleLeft.Width;
            valueWidth += ImageHelper.CircleRight.Width;

            if (theIcon != null)
            {
                int iconHeight = theIcon.Height;

                if (iconHeight > _maxIconHeight)
                {
                    iconHeight = _maxIconHeight;
                }

                // Icons of 16 px or less get 4 px above and below. For example, a 16-px icon needs
                // 24 px, which beats a 14-px line's 21 px, while a 20-px icon needs just 20 px.
                int iconTopBottomPadding = 0;

                if (iconHeight <= 16)
                {
                    iconTopBottomPadding = 4;
                }

                // The height only grows to fit the icon and never shrinks.
                if (iconHeight + iconTopBottomPadding * 2 > valueHeight)
                {
                    valueHeight = iconHeight + iconTopBottomPadding * 2;
                }

                // Uses the icon's real width even when its height was capped, which matches
                // OnPaint.
                valueWidth += (theIcon.Width + _spacing);
            }
        }

        #endregion Public Members

        //------------------------------------------------------
        //
        //  Overrides
        //
        //------------------------------------------------------
        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush brushGray = new SolidBrush(BackgroundColor);
            Bitmap circleLeft = ImageHelper.CircleLeft;

            // The left cap is drawn at its own width and stretched to the full height.
            Point point1 = new Point(0, 0);
            Point point2 = new Point(circleLeft.Width, 0);
            Point point3 = new Point(0, Height);

            Point[] destinationArray = new Point[3] { point1, point2, point3 };

            e.Graphics.DrawImage(circleLeft, destinationArray);

            Bitmap circleRight = ImageHelper.CircleRight;

            // The right cap is placed the same way, flush with the right edge.
            point1 = new Point(this.Width - circleRight.Width, 0);
            point2 = new Point(this.Width, 0);
            point3 = new Point(this.Width - circleRight.Width, Height);

            destinationArray = new Point[3] { point1, point2, point3 };

            e.Graphics.DrawImage(circleRight, destinationArray);

            // The middle band fills exactly the width left between the two caps.
            e.Graphics.FillRectangle(brushGray, circleLeft.Width, 0, Width - circleLeft.Width - circleRight.Width, Height);

            // Content starts 2 px inside the left cap.
            int startLoc = circleLeft.Width + _endPadding;

            if (Icon != null)
            {
                int iconHeight = Icon.Height;
                if (iconHeight > _maxIconHeight)
                {
                    iconHeight = _maxIconHeight;
                }

                // Centres the icon using the capped height. For example, Height 26 and a 16-px
                // icon give a yLoc of 5.
                int yLoc = (Height - iconHeight) / 2;

                point1 = new Point(startLoc, yLoc);
                point2 = new Point(startLoc + Icon.Width, yLoc);
                point3 = new Point(startLoc, yLoc + iconHeight);

                destinationArray = new Point[3] { point1, point2, point3 };

                e.Graphics.DrawImage(Icon, destinationArray);

                // Moves the text start past the icon and the spacing.
                startLoc += (Icon.Width + _spacing);
            }

            // Null or empty text draws nothing, which leaves just the caps, the band and any icon.
            if (Text != null && Text.Length > 0)
            {
                SizeF stringSize = e.Graphics.MeasureString(Text, Font);
                // Centres the text by its measured height.
                float locY = (Height - stringSize.Height) / 2;

                e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), startLoc, locY);
            }
        }

        #endregion Overrides

        //------------------------------------------------------
        //
        //  Private Methods
        //
        //------------------------------------------------------
        #region Private Methods

        private void CustomInitializeComponents()
        {
        }

        #endregion Private Methods
    }
}
