/*
 * Draws one bitmap at its natural size in the top-left corner of a control that paints no
 * background of its own, so whatever lies beneath shows around it. TheBitmap is used when it is
 * set. Otherwise each paint loads the embedded resource named by ImageFilename through
 * ImageHelper.GetExecutingType, draws it and disposes it. The WS_EX_TRANSPARENT bit added in
 * CreateParams works together with the Opaque and SupportsTransparentBackColor styles to keep the
 * control's own background from being painted. When the control moves, it is hidden and shown
 * again so the affected area is redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /*
     * Usually only used for transparency, very simple control with few
     * properties. For example: Help, Server button
     */
    [ToolboxItem(true)]
    public partial class TransparentPictureBox : UserControl
    {
        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------
        #region Public Methods

        public TransparentPictureBox()
        {
            InitializeComponent();

            // Sets the default resource name and the paint styles after the designer setup.
            CustomInitializeComponents();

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

        private string _imageFilename;

        /// <summary>
        /// A resource name, resolved against the type returned by ImageHelper.GetExecutingType.
        /// Neither setter invalidates, so a change shows at the next paint.
        /// </summary>
        public string ImageFilename
        {
            get
            {
                return _imageFilename;
            }
            set
            {
                _imageFilename = value;
            }
        }

        private Bitmap _bitmap;

        /*
         * If set, takes priority over ImageFilename
         */
        public Bitmap TheBitmap
        {
            get
            {
                return _bitmap;
            }
            set
            {
                _bitmap = value;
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
            Bitmap bm = null;

            if (TheBitmap != null)
            {
                bm = TheBitmap;
            }
            else
            {
                // Bitmap(Type, string) loads a manifest resource scoped to that type's namespace
                // and throws if no resource has that name. The file is loaded again on every
                // paint.
                bm = new Bitmap(ImageHelper.GetExecutingType(), ImageFilename);
            }

            Point point1 = new Point(0, 0);
            // The destination points use the bitmap's own width and height, so it is not scaled to
            // the control's size.
            Point point2 = new Point(bm.Width, 0);
            Point point3 = new Point(0, bm.Height);

            Point[] destinationArray = new Point[3] { point1, point2, point3 };

            e.Graphics.DrawImage(bm, destinationArray);

            // Only the bitmap loaded in this call is disposed. A TheBitmap assigned by a caller is
            // left for that caller to dispose.
            if (bm != TheBitmap)
            {
                bm.Dispose();
            }

            base.OnPaint(e);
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
            // The default image, used until a caller assigns ImageFilename or TheBitmap.
            ImageFilename = "Resources.Buttons.btn_help.png";

            // Opaque stops the base from painting a background. Combined with the transparent
            // extended style, this leaves the parent's pixels visible around the image.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.Opaque |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint, true);

            this.BackColor = Color.Transparent;
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            if (Visible)
            {
                // Toggling visibility forces a redraw of the control at its new place. Nothing
                // happens while it is hidden.
                Visible = false;
                Visible = true;
            }
        }

        #endregion Private Methods

        // From http://support.microsoft.com/default.aspx/kb/318520
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // The bit is OR-ed into the extended style taken from the base, so the other flags
                // are kept.
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT 
                return cp;
            }
        }
    }
}
