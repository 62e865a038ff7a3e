/*
 * Lays out its child controls side by side in one row at push-button height, separated by a
 * padding read from the sizing helper, and resizes itself to fit them exactly. ResizeMe first lets
 * children that implement ICustomControl size themselves, then sums their widths. With Right
 * justification it moves this control so its right edge stays where it was before the resize.
 * Changing HorizontalJustification takes effect only on the next ResizeMe call.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// CustomButtonPushHorizBox
    /// </summary>
    [ToolboxItem(true)]
    public partial class CustomButtonPushHorizBox : UserControl, ICustomControl
    {
        #region Fields (2)

        private HorizontalJustificationEnum _horizontalJustification;

        /// <summary>
        /// Read once per instance, before the constructor runs. Convert.ToInt32 returns 0 for a
        /// null string and throws if the text is not an integer.
        /// </summary>
        private int _buttonPadding = System.Convert.ToInt32(CustomControlSizingAndSpacingHelper.GetString("CustomButtonPush_Padding"));

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Public constructor
        /// </summary>
        public CustomButtonPushHorizBox()
        {
            InitializeComponent();
            CustomInitializeComponents();
        }

        #endregion Constructors

        #region Properties (1)

        /// <summary>
        /// Horizontal Justification property
        /// </summary>
        public HorizontalJustificationEnum HorizontalJustification
        {
            get
            {
                return _horizontalJustification;
            }

            set
            {
                _horizontalJustification = value;
            }
        }

        #endregion Properties

        #region Methods (2)

        // Public Methods (1) 

        /// <summary>
        /// ResizeMe
        /// </summary>
        public void ResizeMe()
        {
            int childX;
            int totalWidth;

            // reset height here to standard push button height
            this.Height = ImageHelper.BtnGrnMidGry.Height;

            // Make all the underlying controls do their thing before we basically ruin
            // their layout within this control
            foreach (Control ctl in this.Controls)
            {
                if (ctl is ICustomControl)
                {
                    ((ICustomControl)ctl).ResizeMe();
                }
            }

            // This control will size itself based on the width of its child controls.
            totalWidth = 0;
            int i;
            // Padding goes only between neighbours, so n children add n - 1 paddings. For example,
            // widths 80, 60 and 70 with padding 5 give 80 + 5 + 60 + 5 + 70 = 220. With no
            // children the total, and so the width, is 0.
            for (i = 0; i < this.Controls.Count; i++)
            {
                if (i > 0)
                {
                    totalWidth = totalWidth + _buttonPadding;
                }

                totalWidth = totalWidth + this.Controls[i].Width;
            }

            // Both branches shift X by the change in width, which keeps the right edge fixed. With
            // X = 100 and Width = 200, a total of 220 moves X to 80, so the right edge stays at
            // 300. This step must come before Width is overwritten, because it reads the old
            // width.
            if (_horizontalJustification == HorizontalJustificationEnum.Right)
            {
                if (totalWidth > this.Width)
                {
                    this.Location = new Point(this.Location.X - (totalWidth - this.Width), this.Location.Y);
                }
                else if (totalWidth < this.Width)
                {
                    this.Location = new Point(this.Location.X + (this.Width - totalWidth), this.Location.Y);
                }
            }

            this.Width = totalWidth;

            // Now lay out the underlying buttons in accordance with the justification setting.
            if (_horizontalJustification == HorizontalJustificationEnum.Right)
            {
                // Children are placed leftwards from the right edge in reverse collection order.
                // With the widths above they land at 150, 85 and 0, the same positions the left
                // loop gives when Width equals the total.
                childX = this.Width;
                int j;
                for (j = (this.Controls.Count - 1); j >= 0; j--)
                {
                    this.Controls[j].Location = new Point(childX - this.Controls[j].Width, 0);
                    childX = childX - this.Controls[j].Width - _buttonPadding;
                }
            }
            else
            {
                // Children are placed rightwards from x = 0 in collection order, each at the top
                // edge.
                childX = 0;
                int k;
                for (k = 0; k < this.Controls.Count; k++)
                {
                    this.Controls[k].Location = new Point(childX, 0);
                    childX = childX + this.Controls[k].Width + _buttonPadding;
                }
            }
        }

        // Private Methods (1) 

        /// <summary>
        /// Custom Initialize Components
        /// </summary>
        private void CustomInitializeComponents()
        {
        }

        #endregion Methods
    }
}
