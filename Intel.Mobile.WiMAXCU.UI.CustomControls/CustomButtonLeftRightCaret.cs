/*
 * Wraps one CustomButton, created by the designer part, in a transparent user control that shows a
 * caret pointing left, right, double left or double right. Setting Direction stores the value and
 * replaces all seven state bitmaps of the child button with images from ImageHelper. Until
 * Direction is set, the child keeps the three bitmaps loaded from the resource file. Mouse down
 * and up on the child are raised again as this control's own events. The ToolTip property lazily
 * builds a single ToolTip owned by the components container, which Dispose releases.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// CustomButtonLeftRightCaret
    /// </summary>
    [ToolboxItem(true)]
    public partial class CustomButtonLeftRightCaret : UserControl
    {
        #region Enums

        /// <summary>
        /// Caret Button Direction
        /// </summary>
        public enum CaretButtonDirection
        {
            /// <summary>
            /// Right
            /// </summary>
            Right,
            /// <summary>
            /// Left
            /// </summary>
            Left,
            /// <summary>
            /// Double_Right
            /// </summary>
            Double_Right,
            /// <summary>
            /// Double_Left
            /// </summary>
            Double_Left
        }

        #endregion Enums

        #region Fields

        /// <summary>
        /// The initial Left value does not load the left bitmaps by itself, because only the
        /// Direction setter calls SwapBitmaps.
        /// </summary>
        private CaretButtonDirection _direction = CaretButtonDirection.Left;

        /// <summary>
        /// Single ToolTip shared by the ToolTip property getter and setter.
        /// </summary>
        private ToolTip _toolTip;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Public constructor.
        /// </summary>
        public CustomButtonLeftRightCaret()
        {
            // InitializeComponent must run first because it creates CaretButton, which the next
            // call subscribes to and which would otherwise still be null.
            InitializeComponent();
            CustomInitializeComponents();
            // The style must be enabled before BackColor is set, since WinForms throws an
            // ArgumentException when a transparent back color is given to a control that does not
            // support one.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Direction Property
        /// </summary>
        public CaretButtonDirection Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                // The field is written before SwapBitmaps runs because that method reads
                // _direction, not the incoming value, to pick the bitmap set. Assigning the
                // current direction again still reloads the bitmaps and repaints.
                _direction = value;
                SwapBitmaps();
            }
        }

        /// <summary>
        /// ToolTipProperty.
        /// </summary>
        public string ToolTip
        {
            get
            {
                // The container is created on first use of either accessor, so a control whose
                // tooltip is never touched holds no container and Dispose skips it.
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                }

                if (_toolTip == null)
                {
                    // Passing the container to the ToolTip constructor makes the container its
                    // owner, so disposing components in Dispose also disposes the tooltip.
                    _toolTip = new ToolTip(components);
                }
                // The text is registered on the child button rather than on this control. If no
                // text has been set, GetToolTip returns an empty string, and even a read creates
                // the ToolTip.
                return _toolTip.GetToolTip(CaretButton);
            }

            set
            {
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                }

                if (_toolTip == null)
                {
                    _toolTip = new ToolTip(components);
                }
                // The setter repeats the getter's lazy setup so it can be the first call. Each
                // call replaces the text for CaretButton on the one shared ToolTip.
                _toolTip.SetToolTip(CaretButton, value);
            }
        }

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal. The child button is disposed by
            // base.Dispose as part of the Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Custom initializer.
        /// </summary>
        private void CustomInitializeComponents()
        {
            // The child's mouse events are routed to the handlers below, so subscribers to this
            // control see presses on the button as presses on the control.
            CaretButton.MouseUp += new MouseEventHandler(OnCaretButtonMouseUp);
            CaretButton.MouseDown += new MouseEventHandler(OnCaretButtonMouseDown);
        }

        /// <summary>
        /// Swaps Bitmaps based on direction of the button.
        /// </summary>
        private void SwapBitmaps()
        {
            // Every branch assigns the same seven properties, so a new direction fully replaces
            // the previous state images. A value outside the four named members matches no branch
            // and leaves the bitmaps unchanged, though the control still repaints.
            if (_direction == CaretButtonDirection.Right) 
            {
                CaretButton.BitmapDisabled      = ImageHelper.BtnCaretRightNa;
                CaretButton.BitmapNormal        = ImageHelper.BtnCaretRightGry;
                CaretButton.BitmapNormalFocus   = ImageHelper.BtnCaretRightGryTab;
                CaretButton.BitmapPressed       = ImageHelper.BtnCaretRightGryDn;
                CaretButton.BitmapPressedFocus  = ImageHelper.BtnCaretRightGryDnTab;
                CaretButton.BitmapRollover      = ImageHelper.BtnCaretRightGryRoll;
                CaretButton.BitmapRolloverFocus = ImageHelper.BtnCaretRightGryRollTab;
            }
            else if (_direction == CaretButtonDirection.Left) 
            {
                CaretButton.BitmapDisabled      = ImageHelper.BtnCaretLeftNa;
                CaretButton.BitmapNormal        = ImageHelper.BtnCaretLeftGry;
                CaretButton.BitmapNormalFocus   = ImageHelper.BtnCaretLeftGryTab;
                CaretButton.BitmapPressed       = ImageHelper.BtnCaretLeftGryDn;
                CaretButton.BitmapPressedFocus  = ImageHelper.BtnCaretLeftGryDnTab;
                CaretButton.BitmapRollover      = ImageHelper.BtnCaretLeftGryRoll;
                CaretButton.BitmapRolloverFocus = ImageHelper.BtnCaretLeftGryRollTab;
            }
            else if (_direction == CaretButtonDirection.Double_Right) 
            {
                CaretButton.BitmapDisabled      = ImageHelper.BtnCaretRightDblNA;
                CaretButton.BitmapNormal        = ImageHelper.BtnCaretRightDblGry;
                CaretButton.BitmapNormalFocus   = ImageHelper.BtnCaretRightDblGryTab;
                CaretButton.BitmapPressed       = ImageHelper.BtnCaretRightDblGryDn;
                CaretButton.BitmapPressedFocus  = ImageHelper.BtnCaretRightDblGryDnTab;
                CaretButton.BitmapRollover      = ImageHelper.BtnCaretRightDblGryRoll;
                CaretButton.BitmapRolloverFocus = ImageHelper.BtnCaretRightDblGryRollTab;
            }
            else if (_direction == CaretButtonDirection.Double_Left)
            {
                CaretButton.BitmapDisabled      = ImageHelper.BtnCaretLeftDblNa;
                CaretButton.BitmapNormal        = ImageHelper.BtnCaretLeftDblGry;
                CaretButton.BitmapNormalFocus   = ImageHelper.BtnCaretLeftDblGryTab;
                CaretButton.BitmapPressed       = ImageHelper.BtnCaretLeftDblGryDn;
                CaretButton.BitmapPressedFocus  = ImageHelper.BtnCaretLeftDblGryDnTab;
                CaretButton.BitmapRollover      = ImageHelper.BtnCaretLeftDblGryRoll;
                CaretButton.BitmapRolloverFocus = ImageHelper.BtnCaretLeftDblGryRollTab;
            }

            this.Invalidate();
        }

        #endregion Private Methods

        #region Event Handlers
       
        /// <summary>
        /// Caret Button mouse up event handler.
        /// </summary>
        private void OnCaretButtonMouseUp(object sender, MouseEventArgs e)
        {
            // base.OnMouseUp raises this control's MouseUp event with this control as sender. The
            // child's arguments are passed on unchanged, so the coordinates in e are relative to
            // CaretButton, not to this control.
            base.OnMouseUp (e);
        }

        /// <summary>
        /// Caret Button mouse down event handler.
        /// </summary>
        private void OnCaretButtonMouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown is forwarded the same way, with the same child-relative coordinates.
            base.OnMouseDown(e);
        }
        #endregion
    }
}
