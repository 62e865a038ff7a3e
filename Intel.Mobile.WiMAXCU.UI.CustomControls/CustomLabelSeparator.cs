using System;
using System.Windows.Forms;
using System.Drawing;

using System.Xml.Serialization;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /*
     * This draws a separator label. Some of it's purpose is to draw the label
     * at the left of the separator. The other parts is to draw the graphical
     * line at the middle of the control.
     */
    public partial class CustomLabelSeparator : UserControl, ICustomControl
    {
        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------
        #region Public Methods

        public CustomLabelSeparator()
        {
            InitializeComponent();

            // Don't allow this tab stop
            TabStop = false;
        }

        #endregion Public Methods

        //------------------------------------------------------
        //
        //  Public Members
        //
        //------------------------------------------------------
        #region Public Members

        public String Text
        {
            // This property has no override, so it hides Control.Text. Code holding the control as
            // a Control reads the control's own text, not the label's.
            get
            {
                return TheLabel.Text;
            }
            set
            {
                TheLabel.Text = value;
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
            int lineLeft = 0;

            // For example, Management Console. We will shift and make width smaller
            if (!String.IsNullOrEmpty(TheLabel.Text))
            {
                // The line starts 3 px after the measured label text, counted from the label's own
                // X.
                int labelWidth;
                using (Graphics g = CreateGraphics())
                {
                    labelWidth = SizeHelper.MeasureDisplayStringWidth(g, TheLabel.Text, TheLabel.Font);
                }

                Point p = TheLabel.Location;
                lineLeft = p.X + labelWidth + 3;
            }

            // For example, ContactUs. We will extend width (label will be empty)
            else
            {
                Point p = TheLabel.Location;
                // With no caption, the line starts where the label would.
                lineLeft = p.X;
            }

            // One pixel above half the height. For example, Height 3 gives a middle of 0, so the
            // line sits at the top.
            int middle = this.Height / 2 - 1;

            // On a 120 DPI machine, make sure the graphics are drawn as 100%, not 150%
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

            // The one-pixel image is stretched from lineLeft to the right edge and kept at its own
            // height.
            Bitmap bmNcDividerPixel = ImageHelper.NcDividerPixel;

            Point point1 = new Point(lineLeft, middle);
            Point point2 = new Point(this.Width, middle);
            Point point3 = new Point(lineLeft, middle + bmNcDividerPixel.Height);

            Point[] destinationArray = new Point[3] { point1, point2, point3 };

            e.Graphics.DrawImage(bmNcDividerPixel, destinationArray);

            // Base is called after the line is drawn, so Paint handlers draw over it.
            base.OnPaint(e);
        }

        #endregion Overrides

        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------
        #region Public Methods

        public void ResizeMe()
        {
            // If we have a label, don't let it be smaller than the label itself
            if (!String.IsNullOrEmpty(TheLabel.Text))
            {
                // With a caption, the height follows the label. With none, 3 px holds just the
                // line.
                Height = TheLabel.Height;
            }

            // This is just a line
            else
            {
                Height = 3;
            }
        }

        #endregion Public Methods

    }
}
