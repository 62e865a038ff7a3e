/*
 * Draws a borderless window with a bitmap skin and emulates its title bar, caption buttons, resize
 * grip and expand/collapse corner by hand. The constructor removes the standard border and wires
 * the Paint and mouse handlers; FormType then chooses which bitmaps, buttons and window styles
 * apply. The mouse handlers share press and hover flags: MouseDown records what was pressed,
 * MouseMove updates hover state, tooltips, cursor and live resizing, and MouseUp acts only when
 * the release lands on the pressed target, then clears the flags. Each state change invalidates
 * just the affected region, so Paint redraws from the current flags. Two static helpers at the end
 * read localized strings and layout settings from embedded resources.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Form appearance over-ride to allow for custom user'ing
    /// </summary>
    [ToolboxItem(true)]
    public class CustomForm : System.Windows.Forms.Form
    {
        #region (Members)
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION to the window makes Windows treat a click in
        /// the custom title bar as a click on a real caption, so the system's own move loop drags
        /// the borderless form.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        /// <summary>
        /// To Track clicking the Close button
        /// </summary>
        private bool _closePress;
        /// <summary>
        /// To track mouse over the close button
        /// </summary>
        private bool _closeOver;
        /// <summary>
        /// To track clicking the minimize button
        /// </summary>
        private bool _minimizePress;
        /// <summary>
        /// To track mouse over the minimize button
        /// </summary>
        private bool _minimizeOver;
        /// <summary>
        /// To track mouse over the expand/collapse button
        /// </summary>
        private bool _expandCollapseOver;
        /// <summary>
        /// To track mouse pressing the expand/collapse button
        /// </summary>
        private bool _expandCollapsePress;
        /// <summary>
        /// To track clicking the app icon
        /// </summary>
        private bool _appIconPress;
        /// <summary>
        /// To track dragging the form by its title bar
        /// </summary>
        private bool _formDrag;
        /// <summary>
        /// Used to track the displayed type of the form
        /// </summary>
        private FormTypeEnum _formType;
        /// <summary>
        /// For Expandable Forms that determines what frame type is displayed for the form
        /// </summary>
        private bool _expanded;
        /// <summary>
        /// To track if the window is in focus
        /// </summary>
        private bool _isActiveWindow;
        /// <summary>
        /// Used to track if mouse button is pressed in the frame boarder
        /// </summary>
        private bool _resizePress;
        /// <summary>
        /// Used to track if mouse is in the frame boarder
        /// </summary>
        private bool _resizeOver;
        /// <summary>
        /// Used to track if the form can be resized or not
        /// </summary>
        private bool _resizable;
        /// <summary>
        /// To track the x coord when resizing
        /// </summary>
        private int _mouseOrigX;
        /// <summary>
        /// to track the y coord when resizing
        /// </summary>
        private int _mouseOrigY;
        /// <summary>
        /// Tooltips for image buttons
        /// </summary>
        private System.Windows.Forms.ToolTip TitlebarButtonsTooltip = new ToolTip();
        /// <summary>
        /// Chooses between the combined icon-and-title bitmap and a small icon followed by drawn
        /// text. CustomInitializeComponents sets it again from the sizing resource, and
        /// AppIconLocation, AppIconRegion and the paint handler all read it.
        /// </summary>
        private bool _bUseIconAndTitleGraphic = true;
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public CustomForm()
        {
            // Borderless style, background, event wiring and the icon/title setting are all
            // applied here, so every derived form gets the skin without extra calls.
            CustomInitializeComponents();
        }

        /// <summary>
        /// The formatted Back color applied to this windows core background
        /// </summary>
        public static Color FormBackColor
        {
            // Static, so callers can match the client background without an instance; the
            // constructor applies it as BackColor.
            get { return Color.White; }
        }

        /// <summary>
        /// Expanded value for Expandable Forms
        /// </summary>
        public bool Expanded
        {
            get
            {
                return _expanded;
            }
            set
            {
                // Only stores the flag and redraws nothing, so the corner image changes on the
                // next paint. The mouse handlers read this value to decide whether to call
                // IExpandableForm.Expand or Collapse.
                _expanded = value;
            }
        }

        /// <summary>
        /// Set the display type of this form
        /// </summary>
        public FormTypeEnum FormType
        {
            get
            {
                return _formType;
            }
            set
            {
                // Invalidate(false) repaints the frame but not child controls, since only the skin
                // bitmaps and buttons depend on the type. Window styles come from CreateParams,
                // which WinForms reads when the handle is created, so a type change after creation
                // affects only painting and hit-testing.
                _formType = value;
                //redraw
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// Set this form as resizable
        /// </summary>
        public bool Resizable
        {
            get
            {
                return _resizable;
            }
            set
            {
                // Only gates the resize cursor and drag-resizing in MouseMove; the grip region
                // itself is hit-tested in MouseDown regardless.
                _resizable = value;
            }
        }

        #region (Properties)
        /// <summary>
        /// Each frame and close-button getter from here on returns the alert-styled bitmap for
        /// TaskTrayWithCloseBtn forms and the standard one otherwise, so painting and hit-testing
        /// both follow the current FormType.
        /// </summary>
        private Bitmap FrameBottomLeftCorner
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameBottomLeftCorner;
                return ImageHelper.FrameBottomLeftCorner;
            }
        }

        private Bitmap FrameBottomPixel
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameBottomPixel;
                return ImageHelper.FrameBottomPixel;
            }
        }

        private Bitmap FrameBottomRightCorner
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameBottomRightCorner;
                return ImageHelper.FrameBottomRightCorner;
            }
        }

        private Bitmap FrameLeftPixel
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameLeftPixel;
                return ImageHelper.FrameLeftPixel;
            }
        }

        private Bitmap FrameRightPixel
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameRightPixel;
                return ImageHelper.FrameRightPixel;
            }
        }

        private Bitmap FrameTopLeftCorner
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameTopLeftCorner;
                return ImageHelper.FrameTopLeftCorner;
            }
        }

        private Bitmap FrameTopPixel
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameTopPixel;
                return ImageHelper.FrameTopPixel;
            }
        }

        private Bitmap FrameTopRightCorner
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertFrameTopRightCorner;
                return ImageHelper.FrameTopRightCorner;
            }
        }

        private Bitmap BtnClose
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertBtnClose;
                return ImageHelper.BtnClose;
            }
        }

        private Bitmap BtnCloseDn
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertBtnCloseDn;
                return ImageHelper.BtnCloseDn;
            }
        }

        private Bitmap BtnCloseRoll
        {
            get
            {
                if (_formType == FormTypeEnum.TaskTrayWithCloseBtn || _formType == FormTypeEnum.TaskTrayWithCloseBtn)
                    return ImageHelper.AlertBtnCloseRoll;
                return ImageHelper.BtnCloseRoll;
            }
        }

        private Point AppIconLocation
        {
            get
            {
                //As a side affect of our rendering graphic text with alpha blending over a background image, we are making 
                //sure that we've chosen the correct icon bitmap for the dimensions calculation
                Bitmap bm = ImageHelper.WiMAX16Application;
                // Measures the combined icon-and-title bitmap only when there is visible text and
                // the graphic is enabled, the same test Paint uses, so the computed position lines
                // up with what is drawn.
                if (this.Text != null && this.Text.Trim().Length > 0 && _bUseIconAndTitleGraphic)
                    bm = ImageHelper.WiMAXIconAndTitle;

                // The icon sits just right of the top-left corner and is centred in the top strip
                // height plus 3; for example, a 30-pixel strip and a 16-pixel bitmap give
                // (30+3-16)/2 = 8 with integer division.
                return new Point(FrameTopLeftCorner.Width, (FrameTopPixel.Height + 3 - bm.Height) / 2);
            }
        }

        private Point CloseButtonLocation
        {
            get
            {
                // Right-aligned flush against the inner edge of the top-right corner; vertical
                // centring uses the same strip-plus-3 rule as the app icon.
                return new Point(this.Width - FrameTopRightCorner.Width - BtnClose.Width,
                    (FrameTopPixel.Height + 3 - BtnClose.Height) / 2);
            }
        }

        private Point MinimizeButtonLocation
        {
            get
            {
                // Placed directly left of the close button, so it shifts whenever the close bitmap
                // or the form width changes, even for types that hide the close button.
                return new Point(CloseButtonLocation.X - ImageHelper.BtnMinimize.Width,
                    (FrameTopPixel.Height + 3 - ImageHelper.BtnMinimize.Height) / 2);
            }
        }

        private Region TitleBarRegion
        {
            get
            {
                // Full width at the top strip height; the close, minimize and icon areas lie
                // inside it, which is why MouseDown excludes them from dragging explicitly.
                return new Region(new Rectangle(0, 0, this.Width, FrameTopPixel.Height));
            }
        }

        private Region AppIconRegion
        {
            get
            {
                // With no text, nothing is drawn in the icon spot, and an empty region keeps
                // clicks there from opening the menu in MouseUp.
                if (string.IsNullOrEmpty(this.Text))
                    return new Region(new Rectangle(0, 0, 0, 0));

                if (_bUseIconAndTitleGraphic)
                {
                    Point p1 = AppIconLocation;
                    // In both modes the hit area is only as wide as the small icon bitmap; only
                    // its height follows the drawn graphic.
                    return new Region(new Rectangle(p1.X, AppIconLocation.Y, ImageHelper.WiMAX16Application.Width,
                    ImageHelper.WiMAXIconAndTitle.Height));
                }
                else
                {
                    Point p1 = AppIconLocation;
                    return new Region(new Rectangle(p1.X, AppIconLocation.Y, ImageHelper.WiMAX16Application.Width,
                        ImageHelper.WiMAX16Application.Height));
                }
            }
        }

        private Region ExpandCollapseButtonRegion
        {
            get
            {
                Bitmap bm = ImageHelper.BtnContractedCorner;
                // Sits inside the bottom-right corner bitmap, 12 pixels narrower and 17 shorter
                // than it; for a 400x300 form and a 30x40 bitmap the rectangle is (371, 261, 18,
                // 23). It is hit-tested for every type, but only MainApplicationUserResize forms
                // treat it as a button.
                return new Region(new Rectangle(this.Width - bm.Width + 1, this.Height - bm.Height + 1, bm.Width - 12,
                    bm.Height - 17));
            }
        }

        private Region CloseButtonRegion
        {
            get
            {
                // Types that hide the close button get an empty region, so IsVisible is false
                // everywhere and no hover, press or close can happen.
                if (FormType == FormTypeEnum.TaskTrayWithoutCloseBtn ||
                    FormType == FormTypeEnum.DialogWithoutCloseBtn)
                    return new Region(new Rectangle(0, 0, 0, 0));
                else
                {
                    Point p = CloseButtonLocation;
                    return new Region(new Rectangle(p.X, CloseButtonLocation.Y, BtnClose.Width,
                        BtnClose.Height));
                }
            }
        }

        private Region MinimizeButtonRegion
        {
            get
            {
                // Only the two main-application types show a minimize button; every other type
                // returns an empty region.
                if (FormType != FormTypeEnum.MainApplicationUserResize && FormType != FormTypeEnum.MainApplicationAutoResize)
                    return new Region(new Rectangle(0, 0, 0, 0));
                else
                {
                    Point p = MinimizeButtonLocation;
                    return new Region(new Rectangle(p.X, MinimizeButtonLocation.Y, ImageHelper.BtnMinimize.Width,
                        ImageHelper.BtnMinimize.Height));
                }
            }
        }

        private Region BorderBottomRight
        {
            get
            {
                // A 6x6 grip one pixel in from the bottom-right corner; for example, a 400x300
                // form gives (393, 293, 6, 6).
                return new Region(new Rectangle(this.Width - 7, this.Height - 7, 6, 6));
            }
        }

        #endregion

        #region (Events)
        /// <summary>
        /// For when this window becomes OutOfFocus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
            // Paint uses the flag to choose the title text colour, and the full invalidate redraws
            // the title in the dimmed colour.
            _isActiveWindow = false;
            this.Invalidate();
            base.OnDeactivate(e);
        }

        /// <summary>
        /// For when this window becomes OnFocus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            // Brings back the white title text on the next paint.
            _isActiveWindow = true;
            this.Invalidate();
            base.OnActivated(e);
        }

        /// <summary>
        /// Redraw the form when the form Size is changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // The whole skin depends on Width and Height, and ClipWindowBorder rebuilds the
            // rounded Region during paint, so any size change needs a full repaint.
            this.Invalidate();
            base.OnSizeChanged(e);
        }
        #endregion

        /// <summary>
        /// Accesses the parameters for drawing the Form
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Starts from the base parameters, so anything not overridden below keeps its
                // WinForms value.
                CreateParams cp = base.CreateParams;

                int classStyle = 0x8;
                int osVersion = (Environment.OSVersion.Version.Major * 10) +  Environment.OSVersion.Version.Minor;
                if (osVersion >= 0x33)
                    classStyle = 0x8;

                // For the main-application and Dialog types the style is replaced outright, not
                // OR-ed; other types keep the base style. Because this is read at handle creation,
                // FormType has to be set before the handle exists for the style to apply.
                if (FormType == FormTypeEnum.MainApplicationUserResize || FormType == FormTypeEnum.MainApplicationAutoResize)
                    cp.Style = 0x020A0000; // WS_CLIPCHILDREN | WS_SYSMENU | WS_MINIMIZEBOX
                else if (FormType == FormTypeEnum.Dialog)
                    cp.Style = 0x02080000; // WS_CLIPCHILDREN | WS_SYSMENU
                
                cp.ClassStyle = classStyle;

                return cp;
            }
        }

        #region (Event Methods)

        /// <summary>
        /// Draws the Form's skin
        /// </summary>
        private void CustomForm_Paint(object sender, PaintEventArgs e)
        {
            //this prepares this forms borders to utilize the skin
            ClipWindowBorder();
            
            // The edge bitmaps are stretched across long spans, so nearest-neighbour sampling with
            // a half-pixel offset keeps each stretched pixel from blending with its neighbours.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            // This makes the skin crisp - blurry images are not allowed in skins! The customer won't like it.
            // Nobody should be looking at it that closely ANYWAY when it's only 1 pixel thick.
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

            // Each DrawImage call takes three points (upper-left, upper-right, lower-left) that
            // define the destination; here they always form an axis-aligned rectangle the size of
            // the bitmap or of the span being filled.
            Point ulCorner, urCorner, blCorner;
            //draw top left corner
            Bitmap bm = FrameTopLeftCorner;
            // MakeTransparent changes the bitmap in place so pixels of this colour key drop out,
            // letting the clipped rounded corners show through; every piece gets the same
            // treatment before it is drawn.
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            ulCorner = new Point(0, 0);
            urCorner = new Point(bm.Width, 0);
            blCorner = new Point(0, bm.Height);
            Point[] rect = { ulCorner, urCorner, blCorner };
            e.Graphics.DrawImage(bm, rect);

            //draw top right corner
            bm = FrameTopRightCorner;
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            // Anchored to the right edge, so this corner follows the current width.
            ulCorner = new Point(this.Width - bm.Width, 0);
            urCorner = new Point(this.Width, 0);
            blCorner = new Point(this.Width - bm.Width, bm.Height);
            Point[] recta = { ulCorner, urCorner, blCorner };
            e.Graphics.DrawImage(bm, recta);

            //draw bottom left corner
            bm = FrameBottomLeftCorner;
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            // Anchored to the bottom edge, so this corner follows the current height.
            ulCorner = new Point(0, this.Height - bm.Height);
            urCorner = new Point(bm.Width, this.Height - bm.Height);
            blCorner = new Point(0, this.Height);
            Point[] rectb = { ulCorner, urCorner, blCorner };
            e.Graphics.DrawImage(bm, rectb);

            //bottom right
            Bitmap bottomRight = null;
            // For MainApplicationUserResize the bottom-right piece is the expand/collapse button,
            // chosen by pressed state first, then hover, then normal; every other type uses the
            // plain frame corner.
            if (FormType == FormTypeEnum.MainApplicationUserResize)
            {
                // Before the handle exists, or while expanded, the expanded-corner images are
                // used; the contracted images appear only on a created, collapsed form.
                if (this.Created && Expanded == false)
                {
                    if (_expandCollapsePress)
                        bottomRight = ImageHelper.BtnContractedCornerDn;
                    else if (_expandCollapseOver)
                        bottomRight = ImageHelper.BtnContractedCornerRoll;
                    else
                        bottomRight = ImageHelper.BtnContractedCorner;
                }
                else
                {
                    if (_expandCollapsePress)
                        bottomRight = ImageHelper.BtnExpandedCornerDn;
                    else if (_expandCollapseOver)
                        bottomRight = ImageHelper.BtnExpandedCornerRoll;
                    else
                        bottomRight = ImageHelper.BtnExpandedCorner;
                }
            }
            else
                bottomRight = FrameBottomRightCorner;

            // bottomRight is kept because its size, which varies with the chosen button image,
            // limits the right edge and the bottom edge drawn below.
            bottomRight.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            ulCorner = new Point(this.Width - bottomRight.Width, this.Height - bottomRight.Height);
            urCorner = new Point(this.Width, this.Height - bottomRight.Height);
            blCorner = new Point(this.Width - bottomRight.Width, this.Height);
            Point[] rectd = { ulCorner, urCorner, blCorner };
            e.Graphics.DrawImage(bottomRight, rectd);

            //draw top line
            bm = FrameTopPixel;
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            // The top edge is tiled between the two top corners in strips of at most 50 pixels;
            // for example, a 200-pixel form with 10-pixel corners leaves 180, drawn as 50, 50, 50
            // and 30.
            int remaining = this.Width - FrameTopLeftCorner.Width - FrameTopRightCorner.Width;
            int current = FrameTopLeftCorner.Width;
            // A do/while draws at least one strip, even when the corners already cover the whole
            // width.
            do
            {
                int xOffset = remaining;
                if (xOffset > 50)
                    xOffset = 50; //drawing sizes over 50 can break .net
                ulCorner = new Point(current, 0);
                urCorner = new Point(current + xOffset, 0);
                blCorner = new Point(current, bm.Height);
                Point[] rectc = { ulCorner, urCorner, blCorner };
                e.Graphics.DrawImage(bm, rectc);
                remaining = remaining - xOffset;
                current = current + xOffset;
            }
            while (remaining > 0);

            //draw left line
            bm = FrameLeftPixel;
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            // The left edge is a single stretch from below the top-left corner to above the
            // bottom-left corner.
            ulCorner = new Point(0, FrameTopLeftCorner.Height);
            urCorner = new Point(bm.Width, FrameTopLeftCorner.Height);
            blCorner = new Point(0, this.Height - FrameBottomLeftCorner.Height);
            Point[] recte = { ulCorner, urCorner, blCorner };
            e.Graphics.DrawImage(bm, recte);

            //draw right line
            bm = FrameRightPixel;
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            ulCorner = new Point(this.Width - bm.Width, FrameTopRightCorner.Height);
            urCorner = new Point(this.Width, FrameTopRightCorner.Height);
            // Ends at the top of the chosen bottom-right piece, which can be taller than the frame
            // corner when the expand/collapse button is shown.
            blCorner = new Point(this.Width - bm.Width, this.Height - bottomRight.Height);
            Point[] rectf = { ulCorner, urCorner, blCorner };
            e.Graphics.DrawImage(bm, rectf);

            //draw bottom line
            bm = FrameBottomPixel;
            bm.MakeTransparent(Color.FromArgb(0xFF, 0x00, 0x99));
            // The bottom edge runs from the bottom-left corner to the chosen bottom-right piece
            // and is tiled like the top. Afterwards, main-application types get a white band above
            // it; for UserResize it stops before the corner button.
            remaining = this.Width - FrameBottomLeftCorner.Width - bottomRight.Width;
            current = FrameBottomLeftCorner.Width;
            do
            {
                int xOffset = remaining;
                if (xOffset > 50)
                    xOffset = 50; //drawing sizes over 50 can break .net
                ulCorner = new Point(current, this.Height - bm.Height);
                urCorner = new Point(current + xOffset, this.Height - bm.Height);
                blCorner = new Point(current, this.Height);
                Point[] rectg = { ulCorner, urCorner, blCorner };
                e.Graphics.DrawImage(bm, rectg);
                remaining = remaining - xOffset;
                current = current + xOffset;
            }
            while (remaining > 0);

            //fill in any holes left by drawing shadows
            if (FormType == FormTypeEnum.MainApplicationUserResize)
                e.Graphics.FillRectangle(new SolidBrush(Color.White),
                    FrameLeftPixel.Width,
                    this.Height - ImageHelper.BtnExpandedCorner.Height,
                    this.Width - FrameLeftPixel.Width - ImageHelper.BtnExpandedCorner.Width,
                    ImageHelper.BtnExpandedCorner.Height - FrameBottomPixel.Height);
            else if (FormType == FormTypeEnum.MainApplicationAutoResize)
                e.Graphics.FillRectangle(new SolidBrush(Color.White),
                    FrameLeftPixel.Width,
                    this.Height - ImageHelper.BtnExpandedCorner.Height,
                    this.Width - FrameLeftPixel.Width - FrameRightPixel.Width,
                    ImageHelper.BtnExpandedCorner.Height - FrameBottomPixel.Height);

            //draw the title
            if (this.Text != null && this.Text.Trim().Length > 0)
            {
                // The combined graphic is used only for non-dialog types; dialogs always take the
                // text path and get no icon.
                if (_bUseIconAndTitleGraphic && FormType != FormTypeEnum.Dialog &&
                    FormType != FormTypeEnum.DialogWithoutCloseBtn)
                {
                    //App icon and text
                    Bitmap bm1 = ImageHelper.WiMAXIconAndTitle;
                    e.Graphics.DrawImage(bm1, new Rectangle(AppIconLocation.X,
                        AppIconLocation.Y, bm1.Width, bm1.Height));
                }
                else
                {
                    int xStart = 0;
                    if (FormType != FormTypeEnum.Dialog && FormType != FormTypeEnum.DialogWithoutCloseBtn)
                    {
                        //App Icon
                        Bitmap bm1 = ImageHelper.WiMAX16Application;
                        e.Graphics.DrawImage(bm1, new Rectangle(AppIconLocation.X,
                            AppIconLocation.Y, bm1.Width, bm1.Height));

                        // Text starts 5 pixels right of the small icon; dialogs start the text
                        // where the icon would have been.
                        xStart = AppIconLocation.X + bm1.Width + 5;
                    }
                    else
                    {
                        xStart = AppIconLocation.X;
                    }

                    //App Text
                    SizeF sz = e.Graphics.MeasureString(this.Text,
                        new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold));
                    // Centres the measured bold text in the top strip and moves it 2 pixels down;
                    // for example, a 24-pixel strip and 14-pixel text give y = 7.
                    float yStart = (FrameTopPixel.Height - sz.Height) / 2 + 2;
                    // The colour depends on _isActiveWindow, which OnActivated and OnDeactivate
                    // keep in step.
                    SolidBrush textBrush = null;

                    //If window is in focus
                    if (_isActiveWindow)
                        textBrush = new SolidBrush(Color.White);
                    else //Else window is out of focus
                        textBrush = new SolidBrush(Color.FromArgb(0xD4, 0xD0, 0xC8));
                    // Drawn with the same bold font used for measuring, so the centring matches.
                    e.Graphics.DrawString(this.Text, new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold),
                        textBrush, xStart, yStart);
                }
            }

            if (FormType == FormTypeEnum.MainApplicationUserResize || FormType == FormTypeEnum.MainApplicationAutoResize)
            {
                //minimize button
                Bitmap btnMinimize = ImageHelper.BtnMinimize;
                // The pressed image needs both press and hover, so dragging off a held button
                // shows it normal again. The hover image is suppressed while close is held, so
                // only one button reacts at a time.
                if (_minimizePress && _minimizeOver)
                    btnMinimize = ImageHelper.BtnMinimizeDn; //pressed button state
                else if (_minimizeOver && !_closePress)
                    btnMinimize = ImageHelper.BtnMinimizeRoll; //rollover button state

                e.Graphics.DrawImage(btnMinimize, new Rectangle(MinimizeButtonLocation.X,
                    MinimizeButtonLocation.Y, btnMinimize.Width, btnMinimize.Height));
            }

            //close button
            if (FormType != FormTypeEnum.TaskTrayWithoutCloseBtn &&
                FormType != FormTypeEnum.DialogWithoutCloseBtn)
            {
                Bitmap btnClose = BtnClose;
                // Mirrors the minimize logic: the pressed image shows only while the pointer is
                // still over the button, and hover is ignored while minimize is held.
                if (_closePress && _closeOver)
                    btnClose = BtnCloseDn; //pressed button state
                else if (_closeOver && !_minimizePress)
                    btnClose = BtnCloseRoll; //rollover button state
                e.Graphics.DrawImage(btnClose, new Rectangle(CloseButtonLocation.X,
                    CloseButtonLocation.Y, btnClose.Width, btnClose.Height));
            }
        }

        /// <summary>
        /// Handles moving, resizing, & expanding the form
        /// </summary>
        private void CustomForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press flag needs the left button and a hit on its region. The flags are
            // recomputed on every press, so a right click clears them all.
            _closePress = CloseButtonRegion.IsVisible(e.X, e.Y) && e.Button == MouseButtons.Left;
            _minimizePress = MinimizeButtonRegion.IsVisible(e.X, e.Y) && e.Button == MouseButtons.Left;
            _appIconPress = AppIconRegion.IsVisible(e.X, e.Y) && e.Button == MouseButtons.Left;
            _expandCollapsePress = ExpandCollapseButtonRegion.IsVisible(e.X, e.Y) && e.Button == MouseButtons.Left;
            // The icon and the caption buttons lie inside the title strip, so a hit on any of them
            // excludes the press from dragging.
            _formDrag = TitleBarRegion.IsVisible(e.X, e.Y) && e.Button == MouseButtons.Left &&
                !_closePress && !_minimizePress && !_appIconPress;
            _resizePress = BorderBottomRight.IsVisible(e.X, e.Y) && e.Button == MouseButtons.Left;

            // A double-click on the draggable part of the title bar toggles expansion. The casts
            // require the derived form to implement IExpandableForm and throw InvalidCastException
            // otherwise.
            if (FormType == FormTypeEnum.MainApplicationUserResize &&
                e.Button == MouseButtons.Left && e.Clicks > 1 && _formDrag)
            {
                if (Expanded)
                {
                    ((IExpandableForm)this).Collapse();
                }
                else
                {
                    ((IExpandableForm)this).Expand();
                }
            }

            if (_formDrag)
            {
                // Raises a named UI event before the system move begins.
                Eventing.GenerateUIEvent("WiMAXUI.OnWindowDragStart", this, new object[] { });
                // Releasing capture lets the move loop started by the synthetic WM_NCLBUTTONDOWN
                // take the mouse. The message goes straight into WndProc, which enters that loop
                // until the drag ends.
                this.Capture = false;
                Message msg = Message.Create(this.Handle, WM_NCLBUTTONDOWN, new IntPtr(HT_CAPTION), IntPtr.Zero);
                this.WndProc(ref msg);
            }
            if (_resizePress)
            {
                // Anchor for ResizeFrame, which turns later mouse moves into size changes measured
                // from this point.
                _mouseOrigX = e.X;
                _mouseOrigY = e.Y;
            }
            if (_closePress)
            {
                // Only the affected button area is repainted to show its pressed image.
                this.Invalidate(CloseButtonRegion);
            }
            if (_minimizePress)
            {
                this.Invalidate(MinimizeButtonRegion);
            }
            if (_expandCollapsePress && FormType == FormTypeEnum.MainApplicationUserResize)
            {
                this.Invalidate(ExpandCollapseButtonRegion);
            }
        }

        /// <summary>
        /// Makes sure the right cursors are showing, and buttons are working
        /// </summary>
        private void CustomForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Previous hover states are kept so that only regions whose hover state actually
            // changed are repainted below, rather than redrawing on every pixel of movement.
            bool origCloseOver = _closeOver;
            bool origMinimizeOver = _minimizeOver;
            bool origExpandCollapseOver = _expandCollapseOver;
            _closeOver = CloseButtonRegion.IsVisible(e.X, e.Y);
            _minimizeOver = MinimizeButtonRegion.IsVisible(e.X, e.Y);
            _expandCollapseOver = ExpandCollapseButtonRegion.IsVisible(e.X, e.Y);
            _resizeOver = BorderBottomRight.IsVisible(e.X, e.Y);

            string tooltipValue = "";
            // Tooltip priority is close, then minimize, then expand/collapse, and a held button
            // shows none. ResourceManager returns null for a missing key, which the checks below
            // treat like an empty value.
            if (_closeOver && !_closePress)
            {
                tooltipValue = CustomControlStringHelper.GetString("Close");
            }
            else if (_minimizeOver && !_minimizePress)
            {
                tooltipValue = CustomControlStringHelper.GetString("Minimize");
            }
            else if (_expandCollapseOver && !_expandCollapsePress && FormType == FormTypeEnum.MainApplicationUserResize)
            {
                if (Expanded)
                {
                    tooltipValue = CustomControlStringHelper.GetString("Collapse");
                }
                else
                {
                    tooltipValue = CustomControlStringHelper.GetString("Expand");
                }
            }

            // Comparing first avoids resetting the same tooltip on every move; an empty value
            // removes the tooltip instead.
            if (TitlebarButtonsTooltip.GetToolTip(this).CompareTo(tooltipValue) != 0)
            {
                if (String.IsNullOrEmpty(tooltipValue))
                    TitlebarButtonsTooltip.RemoveAll();
                else
                    TitlebarButtonsTooltip.SetToolTip(this, tooltipValue);
            }

            // The hand cursor marks the corner button on expandable main windows.
            if (FormType == FormTypeEnum.MainApplicationUserResize)
            {
                if (_expandCollapseOver)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }

            // Runs after the hand-cursor check, so on resizable forms this cursor choice wins.
            if (_resizable)
            {
                if (_resizeOver)
                {
                    this.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
                if (_resizePress)
                {
                    // Live resize while the grip is held; each move applies only the change since
                    // the previous call.
                    ResizeFrame(e.X, e.Y);
                }
            }
            if (origMinimizeOver != _minimizeOver)
            {
                this.Invalidate(MinimizeButtonRegion);
            }
            if (origCloseOver != _closeOver)
            {
                this.Invalidate(CloseButtonRegion);
            }
            if (origExpandCollapseOver != _expandCollapseOver && FormType == FormTypeEnum.MainApplicationUserResize)
            {
                this.Invalidate(ExpandCollapseButtonRegion);
            }
        }

        /// <summary>
        /// Actions the Close, minimize, & system menu clicks
        /// </summary>
        private void CustomForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Hover is tested again at the release point: an action fires only if its button was
            // pressed and the release lands on that same button, so dragging off cancels it.
            bool closeOver = CloseButtonRegion.IsVisible(e.X, e.Y);
            bool minimizeOver = MinimizeButtonRegion.IsVisible(e.X, e.Y);
            bool expandCollapseOver = ExpandCollapseButtonRegion.IsVisible(e.X, e.Y);
            bool appIconOver = AppIconRegion.IsVisible(e.X, e.Y);

            if (closeOver && _closePress && e.Button == MouseButtons.Left)
            {
                // Close raises the usual FormClosing and FormClosed events, so a derived form can
                // still cancel.
                Close();
            }
            if (minimizeOver && _minimizePress && e.Button == MouseButtons.Left)
            {
                base.WindowState = FormWindowState.Minimized;
            }
            if (expandCollapseOver && _expandCollapsePress && e.Button == MouseButtons.Left &&
                FormType == FormTypeEnum.MainApplicationUserResize)
            {
                // Clears the hand cursor set by MouseMove before toggling.
                this.Cursor = Cursors.Default;
                if (Expanded)
                {
                    ((IExpandableForm)this).Collapse();
                }
                else
                {
                    ((IExpandableForm)this).Expand();
                }
            }

            // (-1, -1) means no menu. A left click released on the icon anchors the menu under the
            // icon at the bottom of the title strip; a right click on the bare title bar anchors
            // it at the pointer.
            Point pt = new Point(-1, -1);
            if (_appIconPress && appIconOver && e.Button == MouseButtons.Left)
                pt = this.PointToScreen(new Point(AppIconLocation.X, FrameTopPixel.Height));
            else if (TitleBarRegion.IsVisible(e.X, e.Y) && !closeOver && !minimizeOver && e.Button == MouseButtons.Right)
                pt = this.PointToScreen(new Point(e.X, e.Y));

            if (pt.X != -1 && pt.Y != -1)
            {
                // Packs the screen point with Y in the high 16 bits and X in the low 16 bits; for
                // example, (300, 20) becomes 20*0x10000 | 300 = 0x0014012C.
                IntPtr lParam = (IntPtr)((pt.Y * 0x10000) | (pt.X & 0xFFFF));
                Message msg = Message.Create(this.Handle, 0x0313, IntPtr.Zero, lParam);
                this.WndProc(ref msg);
            }

            // Each press is cleared together with its hover flag and repainted, so the button
            // shows its normal image until the next mouse move updates hover.
            if (_closePress)
            {
                _closePress = false;
                _closeOver = false;
                this.Invalidate(CloseButtonRegion);
            }
            if (_minimizePress)
            {
                _minimizePress = false;
                _minimizeOver = false;
                this.Invalidate(MinimizeButtonRegion);
            }
            if (_expandCollapsePress && FormType == FormTypeEnum.MainApplicationUserResize)
            {
                _expandCollapsePress = false;
                _expandCollapseOver = false;
                this.Invalidate(ExpandCollapseButtonRegion);
            }
            // Ending a resize clears the anchor, so the next press starts fresh.
            if (_resizePress)
            {
                _resizePress = false;
                _resizeOver = false;
                _mouseOrigX = 0;
                _mouseOrigY = 0;
                this.Invalidate(BorderBottomRight);
            }

            // Cleared unconditionally; the system move loop has already carried out any drag.
            _formDrag = false;
        }

        #endregion

        #region (Methods)

        /// <summary>
        /// Initializes the background & borders of the form
        /// </summary>
        private void CustomInitializeComponents()
        {
            // Without the standard border, the form draws its own frame in Paint and handles
            // moving, closing and minimizing itself.
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.BackColor = FormBackColor;


            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            // The handlers are attached to this form's own events, so a derived form that
            // overrides OnPaint or the mouse methods must call the base versions for the skin and
            // buttons to keep working.
            this.Paint += new PaintEventHandler(CustomForm_Paint);
            this.MouseUp += new MouseEventHandler(CustomForm_MouseUp);
            this.MouseMove += new MouseEventHandler(CustomForm_MouseMove);
            this.MouseDown += new MouseEventHandler(CustomForm_MouseDown);

            _bUseIconAndTitleGraphic = true;
            // A case-insensitive match on FALSE turns the combined graphic off; any other value,
            // including a null from a missing key, leaves it on.
            if (String.Compare(CustomControlSizingAndSpacingHelper.GetString("UseIconAndTitleGraphic"),
                "FALSE", true) == 0)
                _bUseIconAndTitleGraphic = false;
        }

        /// <summary>
        /// Clips the window to a rounded frame
        /// </summary>
        private void ClipWindowBorder()
        {
            // Called on every paint, so the window shape follows the current size.
            Rectangle rectangle = this.ClientRectangle;
            int x = rectangle.Location.X;
            int y = rectangle.Location.Y;
            int width = rectangle.Width;
            int height = rectangle.Height;
            // Four 90-degree arcs of radius 9, in 18-pixel squares, run clockwise from the
            // top-right corner. AddArc joins consecutive arcs with straight lines, and CloseFigure
            // adds the top edge, which gives a rounded rectangle.
            int radius = 9;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(x + width - (radius * 2), y, (radius * 2), (radius * 2), 270, 90);
            path.AddArc(x + width - (radius * 2), y + height - (radius * 2), (radius * 2), (radius * 2), 0, 90);
            path.AddArc(x, y + height - (radius * 2), (radius * 2), (radius * 2), 90, 90);
            path.AddArc(x, y, (radius * 2), (radius * 2), 180, 90);
            path.CloseFigure();
            // Setting Region clips both drawing and mouse input to the rounded shape, so corner
            // pixels outside it are neither shown nor clickable.
            this.Region = new Region(path);
        }

        /// <summary>
        /// Handles resizing of the main form for sizable forms
        /// </summary>
        private void ResizeFrame(int mouseCurX, int mouseCurY)
        {
            // No movement means no resize, which avoids setting Size again.
            if (mouseCurX == _mouseOrigX && mouseCurY == _mouseOrigY)
            {
                return;
            }
            // The size grows by the pointer's offset from the anchor; for example, anchor (100,
            // 100) and pointer (105, 98) add 5 to the width and take 2 from the height.
            int newWidth = this.Width + (mouseCurX - _mouseOrigX);
            int newHeight = this.Height + (mouseCurY - _mouseOrigY);
            this.Size = new Size(newWidth, newHeight);

            // Moving the anchor to the current point makes each call incremental; because the grip
            // moves with the form's edge, the pointer stays near the grip in client coordinates.
            _mouseOrigX = mouseCurX;
            _mouseOrigY = mouseCurY;
        }

        /// <summary>
        /// Designer-style setup that applies the resources stored under "$this" to the form and
        /// sets its Name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CustomForm));
            this.SuspendLayout();
            // 
            // CustomForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomForm";
            this.ResumeLayout(false);
        }
        #endregion
    }

    #region CustomControlStringHelper
    /// <summary>
    /// Access to the CustomControlStrings string resource
    /// </summary>
    public static class CustomControlStringHelper
    {
        /// <summary>
        /// Gets the string with the requested identifier from the string resource of this assembly
        /// </summary>
        /// <param name="str">An identifier for the string</param>
        /// <returns>String for the specified identifier</returns>
        public static string GetString(string str)
        {
            // Looks up the key in the CustomControlStrings resource for the current UI culture;
            // ResourceManager returns null when the key is missing.
            return m_rm.GetString(str);
        }

        /// <summary>
        /// Created once, when the class is first used, and bound to this assembly's embedded
        /// resource.
        /// </summary>
        private static System.Resources.ResourceManager m_rm = 
            new System.Resources.ResourceManager(
                "Intel.Mobile.WiMAXCU.UI.CustomControls.Resources.Strings.CustomControlStrings", 
                System.Reflection.Assembly.GetExecutingAssembly());
    }
    #endregion

    #region CustomControlSizingAndSpacingHelper
    /// <summary>
    /// Access to the CustomControlSizingAndSpacing string resource
    /// </summary>
    public static class CustomControlSizingAndSpacingHelper
    {
        /// <summary>
        /// Gets the string with the requested identifier from the string resource of this assembly
        /// </summary>
        /// <param name="str">An identifier for the string</param>
        /// <returns>String for the specified identifier</returns>
        public static string GetString(string str)
        {
            // Same lookup against the sizing-and-spacing resource; CustomForm reads its
            // UseIconAndTitleGraphic setting through this method.
            return m_rm.GetString(str);
        }

        private static System.Resources.ResourceManager m_rm =
            new System.Resources.ResourceManager(
                "Intel.Mobile.WiMAXCU.UI.CustomControls.Resources.Strings.CustomControlSizingAndSpacing",
                System.Reflection.Assembly.GetExecutingAssembly());
    }
    #endregion
}
