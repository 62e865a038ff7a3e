/*
 * Wraps one CustomButton as an up or down arrow. Setting Direction loads the matching set of seven
 * arrow images into it, and the BitmapNormal assignment resizes the inner button to the new arrow.
 * The inner button's MouseUp is forwarded as ArrowButtonMouseUp, and the ToolTip property creates
 * a tooltip attached to the inner button the first time it is used. The designer sets the first
 * images from resources, and they stay until Direction is assigned.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.Common;
 
namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// CustomButtonUpDownArrow
    /// </summary>
    [ToolboxItem(true)]
    public class CustomButtonUpDownArrow : System.Windows.Forms.UserControl
    {
        #region Attributes
        private System.ComponentModel.Container components;
        /// <summary>
        /// The inner button; it is exposed through the Button property for direct access.
        /// </summary>
        private CustomButton ArrowButton;
        private CustomButtonUpDownArrow.ArrowButtonDirection _direction;
        private ToolTip _toolTip;
        #endregion

        #region Events
        public delegate void MouseUpDelegate(object sender, MouseEventArgs e);
        /// <summary>
        /// Raised whenever the inner button raises MouseUp. That includes a Space key release,
        /// which arrives as a left-button event at (0,0).
        /// </summary>
        public event MouseUpDelegate    ArrowButtonMouseUp;

        #endregion

        private void ArrowButton_MouseUp(object Sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (ArrowButtonMouseUp != null)
            {
                // The sender is the inner button, not this control, so handlers that compare
                // sender with this wrapper will not match.
                ArrowButtonMouseUp(this.ArrowButton, e);
            }
        }

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomButtonUpDownArrow()
        {
            InitializeComponent();
            CustomInitializeComponents();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
        #endregion
                    
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButtonUpDownArrow));
            this.ArrowButton = new Intel.Mobile.WiMAXCU.UI.CustomControls.CustomButton();
            this.SuspendLayout();
            // 
            // ArrowButton
            // 
            this.ArrowButton.AssociatedData = null;
            this.ArrowButton.BackColor = System.Drawing.Color.Transparent;
            this.ArrowButton.BitmapDisabled = null;
            this.ArrowButton.BitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("ArrowButton.BitmapNormal")));
            this.ArrowButton.BitmapNormalFocus = null;
            this.ArrowButton.BitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("ArrowButton.BitmapPressed")));
            this.ArrowButton.BitmapPressedFocus = null;
            this.ArrowButton.BitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("ArrowButton.BitmapRollover")));
            this.ArrowButton.BitmapRolloverFocus = null;
            this.ArrowButton.DrawFocusRectangle = false;
            resources.ApplyResources(this.ArrowButton, "ArrowButton");
            this.ArrowButton.FullyTransparent = false;
            this.ArrowButton.Name = "ArrowButton";
            this.Controls.Add(this.ArrowButton);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomButtonUpDownArrow";
            this.ResumeLayout(false);

        }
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

        #region Properties
        public CustomButton Button
        {
            get
            {
                // Returns the live inner button, so changes made through it act on the displayed
                // arrow.
                return ArrowButton;
            }
        }

        public ArrowButtonDirection Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                // The field starts as UP, but the UP images are loaded only when this setter runs;
                // assigning UP again still reloads them.
                _direction = value;
                SwapBitmaps();
            }
        }

        public string ToolTip
        {
            get
            {
                // The container and the tooltip are created on first use by either accessor.
                // Dispose then disposes the container together with the tooltip it holds.
                if (components == null)
                    components = new Container();
                if (_toolTip == null)
                    _toolTip = new ToolTip(components);
                return _toolTip.GetToolTip(ArrowButton);
            }
            set
            {
                if (components == null)
                    components = new Container();
                if (_toolTip == null)
                    _toolTip = new ToolTip(components);
                // The tooltip is attached to the inner button, so it appears when the pointer is
                // over the arrow itself.
                _toolTip.SetToolTip(ArrowButton, value);

            }
        }

        #endregion

        #region CustomInitializeComponents
        /// <summary>
        /// CustomInitializeComponents
        /// Perform any operations required initialize the object.
        /// </summary>
        private void CustomInitializeComponents()
        {
            // Must run after InitializeComponent has created ArrowButton; otherwise there is no
            // button to subscribe to.
            this.ArrowButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ArrowButton_MouseUp);
        }
        #endregion

        #region SwapBitmaps
        /// <summary>
        /// SwapBitmaps
        /// </summary>
        private void SwapBitmaps()
        {
            if (_direction == CustomButtonUpDownArrow.ArrowButtonDirection.UP)
            {
                this.ArrowButton.BitmapDisabled = ImageHelper.BtnArrowUpNA;
                // Setting BitmapNormal resizes the inner button to this image; the rest of the
                // assignments only store images.
                this.ArrowButton.BitmapNormal = ImageHelper.BtnArrowUp;
                this.ArrowButton.BitmapNormalFocus = ImageHelper.BtnArrowUpTab;
                this.ArrowButton.BitmapPressed = ImageHelper.BtnArrowUpDn;
                this.ArrowButton.BitmapPressedFocus = ImageHelper.BtnArrowUpDnTab;
                this.ArrowButton.BitmapRollover = ImageHelper.BtnArrowUpRoll;
                this.ArrowButton.BitmapRolloverFocus = ImageHelper.BtnArrowUpRollTab;
            }
            else if (_direction == CustomButtonUpDownArrow.ArrowButtonDirection.DOWN)
            {
                this.ArrowButton.BitmapDisabled = ImageHelper.BtnArrowDownNA;
                this.ArrowButton.BitmapNormal = ImageHelper.BtnArrowDown;
                this.ArrowButton.BitmapNormalFocus = ImageHelper.BtnArrowDownTab;
                this.ArrowButton.BitmapPressed = ImageHelper.BtnArrowDownDn;
                this.ArrowButton.BitmapPressedFocus = ImageHelper.BtnArrowDownDnTab;
                this.ArrowButton.BitmapRollover = ImageHelper.BtnArrowDownRoll;
                this.ArrowButton.BitmapRolloverFocus = ImageHelper.BtnArrowDownRollTab;
            }
            // Repaints the wrapper. The inner button picks up its new images at its next paint.
            Invalidate();
        }
		#endregion

		#region Enums

		/// <summary>
		/// UP is the default value of the field.
		/// </summary>
		public enum ArrowButtonDirection{ UP, DOWN };

		#endregion

	}
}
