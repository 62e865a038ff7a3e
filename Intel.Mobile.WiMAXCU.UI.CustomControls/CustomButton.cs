/*
 * Draws a clickable image button from a set of caller-supplied bitmaps and raises Pressed when a
 * press ends over it. Mouse, focus and key handlers only update a few state flags and call
 * Invalidate. OnPaint then reads those flags to choose one bitmap and draws it at its own size.
 * Setting BitmapNormal resizes the control to that image, and the constructor does this once with
 * default help images. FullyTransparent changes both the paint styles and the window style used
 * when the handle is created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// CustomButton
    /// </summary>
    [ToolboxItem(true)]
    public class CustomButton : System.Windows.Forms.UserControl
    {
        #region Attributes
        private System.ComponentModel.Container components;
        private Bitmap _bitmapNormal;
        private Bitmap _bitmapRollover;
        private Bitmap _bitmapPressed;
        private Bitmap _bitmapNormalFocus;
        private Bitmap _bitmapRolloverFocus;
        private Bitmap _bitmapPressedFocus;
        private Bitmap _bitmapDisabled;
        /// <summary>
        /// _pressed, _rollover, _hasFocus and _mouseOverButton are the state OnPaint reads to
        /// choose an image. Each handler that changes one calls Invalidate so the next paint shows
        /// the change.
        /// </summary>
        private bool _pressed;
        private bool _rollover;
        private bool _hasFocus;
        /// <summary>
        /// Set by OnMouseMove from the pointer position, separately from _rollover, which only
        /// follows enter and leave. The pressed and rollover images need both flags, so a press
        /// dragged off the control shows the normal image.
        /// </summary>
        private bool _mouseOverButton;
        private bool _drawFocusRectangle = false;
        /// <summary>
        /// Opaque value kept for callers; this class never reads it.
        /// </summary>
        private object _associatedData;
        private bool _fullyTransparent = false;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CustomButton()
        {
            InitializeComponent();
            // Runs after the designer setup, so the BitmapNormal setter's resize overrides any
            // size applied from resources.
            CustomInitializeComponents();
            // Make the background transparent on the labels.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
        #endregion

        #region Private methods
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support. 
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButton));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomButton";
            this.ResumeLayout(false);
        }
        #endregion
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
        #endregion

        #region CustomButton Events
        public delegate void PressedDelegate(object sender, EventArgs e);
        /// <summary>
        /// Raised from OnMouseUp for a release that MouseHelper does not ignore, and also when the
        /// Space key is released, because OnKeyUp synthesizes a mouse-up.
        /// </summary>
        public event PressedDelegate Pressed;
        #endregion

        #region Properties
        public bool FullyTransparent
        {
            set
            {
                // Setting true turns on user painting, opaque painting and transparent back
                // colour. Setting false only clears the flag and leaves those styles as they were.
                if (value)
                {
                    SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
                    this.BackColor = Color.Transparent;
                }
                // CreateParams reads this flag, so it only affects window handles created after it
                // is set.
                _fullyTransparent = value;;
            }
            get {return _fullyTransparent;}
        }
        public Bitmap BitmapNormal
        {
            get
            {
                return _bitmapNormal;
            }
            set
            {
                _bitmapNormal = value;
                // The control takes the normal image's size, so value must not be null. For
                // example, a 24x20 image makes the control 24x20.
                Width = _bitmapNormal.Width;
                Height = _bitmapNormal.Height;
            }
        }
        /// <summary>
        /// Unlike BitmapNormal, this setter and the other image setters below neither resize nor
        /// repaint; the new image shows at the next paint.
        /// </summary>
        public Bitmap BitmapRollover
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
        public Bitmap BitmapPressed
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
        public Bitmap BitmapNormalFocus
        {
            get
            {
                return _bitmapNormalFocus;
            }
            set
            {
                _bitmapNormalFocus = value;
            }
        }
        public Bitmap BitmapRolloverFocus
        {
            get
            {
                return _bitmapRolloverFocus;
            }
            set
            {
                _bitmapRolloverFocus = value;
            }
        }
        public Bitmap BitmapPressedFocus
        {
            get
            {
                return _bitmapPressedFocus;
            }
            set
            {
                _bitmapPressedFocus = value;
            }
        }
        public Bitmap BitmapDisabled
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
        /// When true, focus is shown by a drawn focus rectangle and the three focus bitmaps are
        /// never used.
        /// </summary>
        public bool DrawFocusRectangle
        {
            get
            {
                return _drawFocusRectangle;
            }
            set
            {
                _drawFocusRectangle = value;
            }
        }
        public Object AssociatedData
        {
            get
            {
                return _associatedData;
            }
            set
            {
                _associatedData = value;
            }
        }
        #endregion

        #region Protected methods
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Presses that MouseHelper rejects for this event, control and Enabled state leave
            // _pressed unchanged and skip the base handler.
            if (MouseHelper.IgnoreMouseClick(e, this, Enabled))
                return;
            _pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            _rollover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            _rollover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool inside = false;
            // ClientRectangle starts at (0,0), so a point such as (-1, 5) counts as outside.
            if (ClientRectangle.Contains(e.Location))
                inside = true;
            // Repaints only when the pointer crosses the edge, not on every move.
            if (_mouseOverButton != inside)
            {
                _mouseOverButton = inside;
                Invalidate();
            }
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared before the ignore check so a rejected release still ends the pressed look.
            _pressed = false;
            if (MouseHelper.IgnoreMouseClick(e, this, Enabled))
                return;
            Invalidate();
            // Pressed is raised before base.OnMouseUp, so its handlers run before MouseUp
            // subscribers.
            if (Pressed != null)
                Pressed(this, EventArgs.Empty);
            base.OnMouseUp(e);
        }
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

        /// <summary>
        /// OnKeyUp (This override is required so that when an object gets focus, the keyboard 
        /// can be used to push the button.)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // The synthesized event is a left-button release at (0,0). It passes through the same
            // MouseHelper check as a real click.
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
            Bitmap bitmapToDraw;
            // Order of choice: disabled, then focus images, then pressed, then rollover, then
            // normal. Focus images are used only with focus, with DrawFocusRectangle off and with
            // all three focus bitmaps set; otherwise the plain images are used even when focused.
            if (!Enabled)
                bitmapToDraw = this.BitmapDisabled ?? BitmapNormal;
            else if (_hasFocus && !DrawFocusRectangle && BitmapNormalFocus != null && BitmapPressedFocus != null && BitmapRolloverFocus != null)
            {
                // Pressed wins over rollover, and both need the pointer still inside the control.
                if (_pressed && _mouseOverButton)
                {
                    bitmapToDraw = BitmapPressedFocus;
                }
                else if (_rollover && _mouseOverButton)
                {
                    bitmapToDraw = BitmapRolloverFocus;
                }
                else
                {
                    bitmapToDraw = BitmapNormalFocus;
                }
            }
            else if (_pressed && _mouseOverButton)
            {
                bitmapToDraw = BitmapPressed;
            }
            else
            {
                if (_rollover && _mouseOverButton)
                {
                    bitmapToDraw = BitmapRollover;
                }
                else
                {
                    bitmapToDraw = BitmapNormal;
                }
            }

            // Draw the button.
            Point point1 = new Point(0, 0);
            // The three points are the upper-left, upper-right and lower-left corners, so the
            // image is drawn at its own pixel size and is not stretched to the control.
            Point point2 = new Point(bitmapToDraw.Width, 0);
            Point point3 = new Point(0, bitmapToDraw.Height);
            Point[] destinationPoints = { point1, point2, point3 };
            // Whatever image was chosen is drawn; a disabled button without BitmapDisabled uses
            // the normal image.
            e.Graphics.DrawImage(bitmapToDraw, destinationPoints);
            // Drawn over the image across the whole client area, using the control's size rather
            // than the image's size.
            if (_hasFocus && _drawFocusRectangle)
                ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(0, 0, this.Width, this.Height));
            base.OnPaint(e);
        }
        /// <summary>
        /// CustomInitializeComponents
        /// Perform any operations required initialize the object.
        /// </summary>
        private void CustomInitializeComponents()
        {
            // The normal image is assigned through the property, so the control is sized to it.
            // The same image serves for both rollover and pressed.
            this.BitmapNormal = ImageHelper.BtnHelp;
            this.BitmapRollover = ImageHelper.BtnHelpRoll;
            this.BitmapPressed = ImageHelper.BtnHelpRoll;
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            // Sometimes, after you change the location, the object gets de-transparencyified.  
            // Cycling the visibility property seems to fix the problem.
            if (Visible)
            {
                // Toggling Visible forces the control to be shown again after each move. When the
                // control is hidden, nothing is done.
                Visible = false;
                Visible = true;
            }
        }
        protected override CreateParams CreateParams
        {
            // The getter requires unmanaged-code permission of immediate callers.
            [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                if (_fullyTransparent)
                {
                    CreateParams cp = base.CreateParams;
                    // Adds the extended window style bit 0x20 only when FullyTransparent is set;
                    // otherwise the base parameters are returned unchanged.
                    cp.ExStyle |= 0x20;
                    return cp;
                }
                else
                    return base.CreateParams;
              }
        }
        #endregion
    }
}
