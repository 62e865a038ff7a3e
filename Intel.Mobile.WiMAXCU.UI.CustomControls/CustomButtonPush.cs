/*
 * Draws a push button from bitmaps and raises Pressed when the user releases the left mouse button
 * over it, or the space key, while BtnEnabled is true. The mouse, focus and key handlers only
 * update the state flags (_pressed, _rollover, _mouseOverButton, _hasFocus) and invalidate.
 * OnPaint then asks the four Get*Image methods for the left cap, centre piece, right cap and tile
 * that match the current state. All four methods use the same order: disabled first, then pressed
 * with the pointer over the button, then rollover with the pointer over it, then idle, each split
 * by focus and by BtnColor. Width and height are set only by ResizeMe, so callers run it after
 * changing BtnText or the font.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// The Push Button is a User Control that displays a push button control
    /// with some text provided. Must specify a name and method and return type for
    /// a button pressed delegate call.
    /// </summary>
    [ToolboxItem(true)]
    public class CustomButtonPush : UserControl, ICustomControl
    {
        /// <summary>
        /// Signature for the Pressed event; handlers receive this control as sender and
        /// EventArgs.Empty.
        /// </summary>
        public delegate void PressedDelegate(object sender, EventArgs e);

        // event declaration
        public event PressedDelegate Pressed;
        
        private System.ComponentModel.Container components;

        /// <summary>
        /// Selects the colour family of every bitmap; BlueGrey, RedGrey and GreenGrey are the only
        /// values the image lookups recognise.
        /// </summary>
        private PushButtonColorEnum _buttonColor;
        /// <summary>
        /// Label drawn centred in white and measured by ResizeMe; a null or empty label draws no
        /// text and measures to zero width.
        /// </summary>
        private string _buttonText;
        /// <summary>
        /// When true, ResizeMe reserves twice the configured end cap width on each side of the
        /// text.
        /// </summary>
        private bool _buttonDoubleEndCaps;
        /// <summary>
        /// Kept apart from Control.Enabled: the control still receives input while this is false,
        /// and each handler checks the flag itself.
        /// </summary>
        private bool _buttonEnabled = true;

        /// <summary>
        /// Set by an accepted left mouse down and cleared by every mouse up, including one that is
        /// then ignored.
        /// </summary>
        private bool _pressed;
        /// <summary>
        /// Set on mouse enter and cleared on mouse leave even while the button is disabled, so the
        /// flag is already correct when the button is re-enabled.
        /// </summary>
        private bool _rollover;
        /// <summary>
        /// Selects the bitmaps whose names end in Tab; it is set and cleared by the focus handlers.
        /// </summary>
        private bool _hasFocus;
        /// <summary>
        /// Records whether the last mouse move was inside the client rectangle. The pressed and
        /// rollover images both require it, so dragging the pointer off a held button shows the
        /// idle images.
        /// </summary>
        private bool _mouseOverButton;

        /// <summary>
        /// Constructor Method.
        /// </summary>
        public CustomButtonPush()
        {
            // InitializeComponent runs first so CustomInitializeComponents can overwrite the
            // designer resources with the default colour, placeholder text and paint styles.
            InitializeComponent();
            CustomInitializeComponents();

            // Properly set the BackColor to allow for the image to show through. 
            // Look at MSDN for more details on why this must be used.

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Only valid after SupportsTransparentBackColor has been enabled, because WinForms
            // rejects a transparent BackColor on a control that does not support it.
            this.BackColor = System.Drawing.Color.Transparent; 
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Applies the control's resource set and wires KeyUp to OnKeyUp, which is the only
        /// keyboard route to the Pressed event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtonPush));
            this.SuspendLayout();
            // 
            // CustomButtonPush
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomButtonPush";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose; when disposing is false the
            // method goes straight to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        /// <summary>
        /// Adjusts the size of the control so that text fits the 
        /// current required width.
        /// </summary>
        public void ResizeMe()
        {
            int width;
            // A temporary Graphics is created because ResizeMe can run outside a paint cycle; the
            // using block disposes it as soon as the width is measured.
            using (Graphics g = this.CreateGraphics())
                width = SizeHelper.MeasureDisplayStringWidth(g,
                                                        BtnText,
                                                        this.Font);

            // The end cap size and the minimum width are read as strings from the sizing resource
            // and parsed with Convert.ToInt32, which throws FormatException on a non-numeric
            // value.
            int endCapSize = System.Convert.ToInt32(CustomControlSizingAndSpacingHelper.GetString("CustomButtonPush_EndCapSize"));
            if(_buttonDoubleEndCaps)
            {
                endCapSize *= 2;
            }
            
            // Example with a configured end cap of 10 and a measured text width of 60: doubled
            // caps give 20, so Width = 60 + 2 * 20 = 100, which is then raised to the configured
            // minimum if that is larger.
            this.Width = width + (endCapSize * 2);

            int MinWidth = System.Convert.ToInt32(CustomControlSizingAndSpacingHelper.GetString("CustomButtonPush_MinWidth"));
            if(this.Width < MinWidth)
            {
                this.Width = MinWidth;
            }

            // Height comes from a single bitmap, the blue idle centre piece, so every state's
            // pieces are expected to share that height.
            this.Height = ImageHelper.BtnBlueMidGry.Height;
        }

        /// <summary>
        /// Color of the button. There are three choices, PushButtonColorEnum.BlueGrey, 
        /// PushButtonColorEnum.RedGrey and PushButtonColorEnum.GreenGrey.
        /// </summary>
        public PushButtonColorEnum BtnColor
        {
            get
            {
                return _buttonColor;
            }
            set
            {
                // Does not invalidate; the new colour appears on the next repaint.
                _buttonColor = value;
            }
        }

        /// <summary>
        /// The button label.  This string must be translatable.
        /// </summary>
        public string BtnText
        {
            get
            {
                return _buttonText;
            }
            set
            {
                // Neither repaints nor resizes the button; the width changes only when ResizeMe
                // runs.
                _buttonText = value;
            }
        }

        /// <summary>
        /// Determines if the button end caps are doubled in width when resizing.
        /// </summary>
        public bool BtnDoubleEndCaps
        {
            get
            {
                return _buttonDoubleEndCaps;
            }
            set
            {
                _buttonDoubleEndCaps = value;
            }
        }

        /// <summary>
        /// Enables the button.
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return _buttonEnabled;
            }
            set
            {
                _buttonEnabled = value;

                // A disabled button leaves the tab order and a re-enabled one rejoins it;
                // Invalidate swaps between the greyed and coloured bitmaps at once.
                if (value == false)
                {
                    this.TabStop = false;
                }
                else
                {
                    this.TabStop = true;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Temporary to the control to get the focus.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            // Focus switches every piece to its Tab variant, so the button repaints both when it
            // gains and when it loses focus.
            _hasFocus = true;
            this.Invalidate();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Temporary to the control to lose the focus.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            _hasFocus = false;
            this.Invalidate();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Temporary to the control to get the mouse down.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Ignored when the button is disabled, the point lies outside the control or the
            // button is not the left one. In that case no pressed state is shown, and the base
            // handler and any MouseDown subscribers are skipped.
            if (MouseHelper.IgnoreMouseClick(e, this, _buttonEnabled))
            {
                return;
            }

            _pressed = true;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Temporary to the control to get the mouse enter.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            // The flag is recorded before the enabled check; a disabled button neither repaints
            // nor calls the base handler.
            _rollover = true;
            if (_buttonEnabled == false)
            {
                return;
            }
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Temporary to the control to get the mouse leave.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            _rollover = false;
            if (_buttonEnabled == false)
            {
                return;
            }
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Temporary to the control to get the mouse move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool mouseOverButton = false;

            // ClientRectangle.Contains excludes the right and bottom edges, so a point with X
            // equal to Width counts as outside here.
            if (this.ClientRectangle.Contains(e.Location))
            {
                mouseOverButton = true;
            }

            // Repaints only when the pointer crosses the edge, not on every move.
            if (_mouseOverButton != mouseOverButton)
            {
                _mouseOverButton = mouseOverButton;
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Temporary to the control to get the mouse up.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared before the ignore check so that a release outside the button, or with
            // another mouse button, still ends the pressed state.
            _pressed = false;

            // A release outside the bounds cancels the click: pressing, dragging off and releasing
            // raises no Pressed event.
            if (MouseHelper.IgnoreMouseClick(e, this, _buttonEnabled))
            {
                return;
            }

            this.Invalidate();

            // Pressed is raised before base.OnMouseUp, so its handlers run ahead of MouseUp
            // subscribers.
            if (Pressed != null)
            {
                Pressed(this, EventArgs.Empty);
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Temporary to the control to handle a key up event but only for the space key.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Only the space key acts, and only when it is released; other keys are passed over.
            if (e.KeyValue == ((int)Keys.Space))
            {
                // The synthetic left click at (0, 0) always lies within the bounds, so it raises
                // Pressed whenever BtnEnabled is true, without a pressed image being shown first.
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        /// <summary>
        /// Temporary to the control to paint the button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The x position where the next piece starts as the pieces are laid out from left to
            // right.
            int startingLocation = 0;

            Bitmap leftImage = GetLeftImage();
            Bitmap centerImage = GetCenterImage();
            Bitmap rightImage = GetRightImage();
            Bitmap repeatingImage = GetRepeatingImage();

            // remainingWidth is split between two tiled fills on either side of the centre piece.
            // Example: Width 100 with a left cap of 5, a centre of 10 and a right cap of 5 gives
            // 80, so fills of 40 and 40 place the centre at x 45 and the right cap at x 95; with
            // 81 the second fill takes the extra pixel (40 and 41).
            int remainingWidth = this.Width - leftImage.Width - centerImage.Width - rightImage.Width;

            // Nearest neighbour sampling with a half-pixel offset keeps the bitmaps crisp when
            // they are drawn at their own size.
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

            Point OriginalP = new Point(0, 0);
            Point widthP = new Point(leftImage.Width, 0);
            Point heightP = new Point(0, leftImage.Height);

            // The three-point DrawImage maps the image to its upper-left, upper-right and
            // lower-left corners, which here gives the bitmap's own width and height at the
            // current x.
            Point[] points = { OriginalP, widthP, heightP };
            e.Graphics.DrawImage(leftImage, points);
            startingLocation += leftImage.Width;

            // The tile image fills both gaps, and its height sets the height of the fill
            // rectangles.
            TextureBrush texbrush = new TextureBrush(repeatingImage, WrapMode.Tile);
            int firstTextureWidth = 0;
            // When the control is narrower than the caps and centre combined, both fills are
            // skipped and the right cap follows the centre directly; anything drawn beyond the
            // control's width is clipped.
            if (remainingWidth > 0)
            {
                firstTextureWidth = remainingWidth / 2;
                Rectangle rect = new Rectangle(startingLocation, 0, firstTextureWidth, repeatingImage.Height);
                e.Graphics.FillRectangle(texbrush, rect);
                startingLocation += firstTextureWidth;
            }

            OriginalP = new Point(startingLocation, 0);
            widthP = new Point(startingLocation + centerImage.Width, 0);
            heightP = new Point(startingLocation, centerImage.Height);

            points = new Point[] { OriginalP, widthP, heightP };

            e.Graphics.DrawImage(centerImage, points);
            startingLocation += centerImage.Width;

            if (remainingWidth > 0)
            {
                // Taking the rest rather than halving again makes an odd remainder still add up to
                // remainingWidth.
                int secondTextureWidth = remainingWidth - firstTextureWidth;
                Rectangle rect = new Rectangle(startingLocation, 0, secondTextureWidth, repeatingImage.Height);
                e.Graphics.FillRectangle(texbrush, rect);
                startingLocation += secondTextureWidth;
            }

            texbrush.Dispose();

            OriginalP = new Point(startingLocation, 0);
            widthP = new Point(startingLocation + rightImage.Width, 0);
            heightP = new Point(startingLocation, rightImage.Height);

            points = new Point[] { OriginalP, widthP, heightP };
            e.Graphics.DrawImage(rightImage, points);

            if (BtnText != null && BtnText.Length > 0)
            {
                int textWidth = SizeHelper.MeasureDisplayStringWidth(e.Graphics,
                                                             BtnText,
                                                             this.Font);
                 
                // The width comes from SizeHelper, which pads the measured width, and the height
                // from MeasureString; both are truncated to whole pixels.
                int textHeight = (int)e.Graphics.MeasureString(BtnText, this.Font).Height;

                // Integer division happens before the conversion to float. Example: Height 23 and
                // a text height of 15 give (23 - 15) / 2 - 2 = 2. A held button with the pointer
                // over it adds 2 for an offset of 4, so the label moves down with the pressed art.
                float textOffset = (this.Height - textHeight) / 2 - 2;

                if (_pressed && _mouseOverButton)
                {
                    textOffset += 2;
                }

                // The label is centred horizontally on the full control width, using the same
                // truncating integer division.
                e.Graphics.DrawString(BtnText, this.Font, new SolidBrush(Color.White), (this.Width - textWidth) / 2, textOffset);

            }

            // Called last so that Paint subscribers draw over the button.
            base.OnPaint(e);
        }

        /// <summary>
        /// Initializes values to push button settings.
        /// </summary>
        private void CustomInitializeComponents()
        {
            // Defaults applied before any caller sets them; the placeholder text stays until a
            // caller assigns BtnText.
            BtnColor = PushButtonColorEnum.BlueGrey;
            BtnText = "~TBD~";

            // Enable double buffering to help with flickering issues
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // AllPaintingInWmPaint, UserPaint and DoubleBuffer together make painting go through
            // an off-screen buffer; UpdateStyles applies the changed styles to the existing
            // window.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

		private Bitmap GetLeftImage()
		{
			// Disabled takes precedence over every other flag, so focus, press and rollover never
			// show on a greyed button.
			if (_buttonEnabled == false)
			{
				return ImageHelper.BtnGreydLeftChrLan;
			}
			
			// Pressed art also needs the pointer over the button; otherwise the rollover check
			// applies, and then the idle images.
			if (_pressed && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueLeftGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedLeftGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnLeftGryDnTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueLeftGryDn;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedLeftGryDn;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnLeftGryDn;
					}
				}
			}
			else if (_rollover && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueLeftGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedLeftGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnLeftGryRollTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueLeftGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedLeftGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnLeftGryRoll;
					}
				}
			}
			
			// The idle images are reached when neither the pressed nor the rollover condition
			// holds.
			if (_hasFocus)
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBlueLeftGryTab;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedLeftGryTab;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnLeftGryTab;
				}
			}
			else
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBlueLeftGry;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedLeftGry;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnLeftGry;
				}
			}

			// Only reached when BtnColor is none of the three listed values.
			return null;
		}

		private Bitmap GetCenterImage()
		{
			// Same precedence as GetLeftImage; returns the centre piece drawn between the two
			// tiled fills.
			if (_buttonEnabled == false)
			{
				return ImageHelper.BtnGreydMidChrLan;
			}
			
			if (_pressed && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueMidGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedMidGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnMidGryDnTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueMidGryDn;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedMidGryDn;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnMidGryDn;
					}
				}
			}
			else if (_rollover && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueMidGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedMidGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnMidGryRollTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueMidGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedMidGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnMidGryRoll;
					}
				}
			}
			
			if (_hasFocus)
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBlueMidGryTab;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedMidGryTab;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnMidGryTab;
				}
			}
			else
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBlueMidGry;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedMidGry;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnMidGry;
				}
			}

			return null;
		}

		private Bitmap GetRightImage()
		{
			// Same precedence as GetLeftImage; returns the cap drawn last, at the right end.
			if (_buttonEnabled == false)
			{
				return ImageHelper.BtnGreydRightChrLan;
			}
			
			if (_pressed && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueRightGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedRightGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnRightGryDnTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueRightGryDn;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedRightGryDn;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnRightGryDn;
					}
				}
			}
			else if (_rollover && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueRightGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedRightGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnRightGryRollTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBlueRightGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedRightGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnRightGryRoll;
					}
				}
			}
			
			if (_hasFocus)
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBlueRightGryTab;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedRightGryTab;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnRightGryTab;
				}
			}
			else
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBlueRightGry;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedRightGry;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnRightGry;
				}
			}

			return null;
		}

		private Bitmap GetRepeatingImage()
		{
			// Same precedence as GetLeftImage; returns the tile that the TextureBrush in OnPaint
			// repeats across both fills.
			if (_buttonEnabled == false)
			{
				return ImageHelper.BtnGreydPixelChrLan;
			}
			
			if (_pressed && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBluePixelGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedPixelGryDnTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnPixelGryDnTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBluePixelGryDn;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedPixelGryDn;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnPixelGryDn;
					}
				}
			}
			else if (_rollover && _mouseOverButton)
			{
				if (_hasFocus)
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBluePixelGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedPixelGryRollTab;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnPixelGryRollTab;
					}
				}
				else
				{
					if (BtnColor == PushButtonColorEnum.BlueGrey)
					{
						return ImageHelper.BtnBluePixelGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.RedGrey)
					{
						return ImageHelper.BtnRedPixelGryRoll;
					}
					if (BtnColor == PushButtonColorEnum.GreenGrey)
					{
						return ImageHelper.BtnGrnPixelGryRoll;
					}
				}
			}
			
			if (_hasFocus)
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBluePixelGryTab;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedPixelGryTab;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnPixelGryTab;
				}
			}
			else
			{
				if (BtnColor == PushButtonColorEnum.BlueGrey)
				{
					return ImageHelper.BtnBluePixelGry;
				}
				if (BtnColor == PushButtonColorEnum.RedGrey)
				{
					return ImageHelper.BtnRedPixelGry;
				}
				if (BtnColor == PushButtonColorEnum.GreenGrey)
				{
					return ImageHelper.BtnGrnPixelGry;
				}
			}

			return null;
		}

    }
}
