/*
 * Turns the inherited button into a drop-down trigger. A mouse press that is not ignored shows the
 * assigned ContextMenu directly under the button, after which the pressed state inherited from the
 * base class is cleared and the button repainted. Mouse up is swallowed. Enter, leave and focus
 * changes reach the base only while the button is not pressed, and the Space key runs the same
 * path as a left-button press.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// CustomMenuButton
    /// </summary>
    public class CustomMenuButton : CustomButtonLabelPair
    {
        #region Fields (2)


        private System.ComponentModel.IContainer components;

        private ContextMenu _contextMenu;

        #endregion Fields (2)

        #region Public Constructors (1)

        /// <summary>
        /// Sole constructor.
        /// </summary>
        public CustomMenuButton() : base()
        {
            InitializeComponent();
        }

        #endregion Public Constructors (1)

        #region Protected Methods (1)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion Protected Methods (1)

        #region Private Methods (1)
		
		/// <summary>
		/// Loads this control's layout and its four button bitmaps from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMenuButton));
			this.SuspendLayout();
			// 
			// CustomMenuButton
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonBitmapDisabled = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapDisabled")));
			this.ButtonBitmapNormal = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapNormal")));
			this.ButtonBitmapPressed = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapPressed")));
			this.ButtonBitmapRollover = ((System.Drawing.Bitmap)(resources.GetObject("$this.ButtonBitmapRollover")));
			this.Name = "CustomMenuButton";
			this.ResumeLayout(false);
			
		}
		#endregion Private Methods

        #region Custom Mouse Events

        /// <summary>
        /// Exposes drop down context menu.
        /// </summary>
        public ContextMenu TheContextMenu
        {
            get { return _contextMenu; }
            set { _contextMenu = value; }
        }

        /// <summary>
        /// Handles mouse down events to show the drop down context menu
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
			base.OnMouseDown(e);
			if (!MouseHelper.IgnoreMouseClick(e, this, this.Enabled) && _contextMenu != null)
            {
                // The point is in this control's client coordinates, so (0, Height) is the
                // bottom-left corner and the menu opens just below the button.
                Point pt = new Point(0, this.Height);
                _contextMenu.Show(this, pt);
            }
            // Cleared after the menu call so the button is drawn unpressed again, whether or not a
            // menu was shown.
            _pressed = false;
            Invalidate();
        }

		/// <summary>
		/// This override neither does any work nor calls the base, so a release skips the inherited
		/// handling and raises no MouseUp event.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			// While _pressed is set, rollover changes are not passed to the base, so the pressed
			// look is kept when the pointer enters or leaves.
			if (!_pressed)
			{
				base.OnMouseEnter(e);
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (!_pressed)
			{
				base.OnMouseLeave(e);
			}
		}

        protected override void OnGotFocus(EventArgs e)
        {
            if (!_pressed)
            {
                base.OnGotFocus(e);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (!_pressed)
            {
                base.OnLostFocus(e);
            }
        }

        /// <summary>
        /// On Key Down
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
			// Only Space is handled, by a synthetic single left click at (0, 0). Because
			// base.OnKeyDown is never called, no key raises this control's KeyDown event.
			if (e.KeyValue == (int)System.Windows.Forms.Keys.Space)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			}
        }

        #endregion Custom Mouse Events
    }
}
