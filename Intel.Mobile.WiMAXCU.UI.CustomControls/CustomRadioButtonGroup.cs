/*
 * Builds a column or row of CustomRadioButton children from a string array, keeps at most one of
 * them checked and reports the choice through SelectionChanged with its index. Setting Labels or
 * Orientation rebuilds all the children in AddRadioButtons, which wires each child's Selected
 * event to OnSelected and then lays the children out in ResizeMe. OnSelected is the central
 * handler: it re-checks the active button if it gets unchecked, unchecks the others and records
 * _selectedIndex. Around each programmatic change it detaches its own handler so that it does not
 * re-enter. Arrow keys move focus through the base dialog-key handling and then check the newly
 * focused button, stopping at the first and last child. Several loops cast Controls entries
 * directly, so every child must be a CustomRadioButton.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    [ToolboxItem(true)]
    public partial class CustomRadioButtonGroup : UserControl, ICustomControl
    {
        //------------------------------------------------------
        //
        //  Private Members
        //
        //------------------------------------------------------
        #region Private Members

        private int _selectedIndex = 0;
        /// <summary>
        /// Gaps between buttons, read in the constructor. _xPadding applies in the horizontal
        /// layout and _yPadding in the vertical one.
        /// </summary>
        private int _xPadding;
        private int _yPadding;

        #endregion Private Members

        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------
        #region Public methods

        public CustomRadioButtonGroup()
        {
            InitializeComponent();

            // Convert.ToInt32 turns a null string into 0 and throws a FormatException for text
            // that is not an integer.
            _xPadding = Convert.ToInt32(CustomControlSizingAndSpacingHelper.GetString("CustomRadioButtonGroup_XPadding"));
            _yPadding = Convert.ToInt32(CustomControlSizingAndSpacingHelper.GetString("CustomRadioButtonGroup_YPadding"));

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        #endregion Public methods

        //------------------------------------------------------
        //
        //  Private Methods
        //
        //------------------------------------------------------
        #region Private Methods

        private void OnSelected(object sender, EventArgs e)
        {
            // The sender is the button whose Selected event fired.
            CustomRadioButton rbSelected = (CustomRadioButton)sender;

            // This must be a deselection. Turn it back on.
            if (rbSelected.Checked == false)
            {
                // Detaching before re-checking keeps that change from calling OnSelected again.
                // The handler is reattached straight after, so clicking the active button cannot
                // leave the group with nothing checked.
                rbSelected.Selected -= new CustomRadioButton.CheckChangedDelegate(OnSelected);
                rbSelected.Checked = true;
                rbSelected.Selected += new CustomRadioButton.CheckChangedDelegate(OnSelected);

                return;
            }

            // Unchecks every other checked button the same detached way and stores the position of
            // the chosen one. For example, clicking the third of three buttons sets _selectedIndex
            // to 2.
            for (int i = 0; i < Controls.Count; i++)
            {
                CustomRadioButton rb = (CustomRadioButton)Controls[i];

                if (rbSelected != rb)
                {
                    if (rb.Checked == true)
                    {
                        rb.Selected -= new CustomRadioButton.CheckChangedDelegate(OnSelected);
                        rb.Checked = false;
                        rb.Selected += new CustomRadioButton.CheckChangedDelegate(OnSelected);
                    }
                }

                if (rbSelected == rb)
                {
                    _selectedIndex = i;
                }
            }

            // The chosen button is the sender. This is not raised on the re-check path above.
            if (SelectionChanged != null)
            {
                SelectionArgs m = new SelectionArgs();
                m.Index = _selectedIndex;

                SelectionChanged.Invoke(rbSelected, m);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Passes focus on to the selected button. This needs a child at _selectedIndex.
            CustomRadioButton rb = (CustomRadioButton)Controls[_selectedIndex];
            rb.Focus();

            base.OnGotFocus(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning false at the first button for Up or Left, and at the last button for Down
            // or Right, keeps the base from handling the key. Arrow movement therefore stops at
            // the ends.
            if (Controls.Count > 0 &&
                ((CustomRadioButton)Controls[0]).Focused == true)
            {
                if (keyData == Keys.Up || keyData == Keys.Left)
                {
                    return false;
                }
            }

            if (Controls.Count > 0 &&
                ((CustomRadioButton)Controls[Controls.Count - 1]).Focused == true)
            {
                if (keyData == Keys.Down || keyData == Keys.Right)
                {
                    return false;
                }
            }

            // The base moves focus among the children first. The switch then checks whichever
            // button now has focus, if it is not already checked.
            bool ret = base.ProcessDialogKey(keyData);

            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    foreach (CustomRadioButton rb in Controls)
                    {
                        if (rb.Focused == true && rb.Checked == false)
                        {
                            rb.Checked = true;
                            break;
                        }
                    }
                    break;
            }

            return ret;
        }

        #endregion Private Members

        //------------------------------------------------------
        //
        //  Public Members
        //
        //------------------------------------------------------
        #region Public Members

        public delegate void SelectionChangedDelegate(object sender, SelectionArgs e);

        public event SelectionChangedDelegate SelectionChanged;

        /*
         * Since we may support strings with un-fetched locale directives,
         * we need to make it possible to directly update the labels
         */
        public void ChangeLabels(string[] newLabels)
        {
            // Stored before the early return, so a later rebuild through Orientation creates
            // buttons with these labels.
            _labels = newLabels;

            if (newLabels == null || Controls.Count == 0)
            {
                return;
            }

            // Updates the texts in place without rebuilding or touching the selection. Button i
            // reads newLabels[i], so the array needs an entry for every existing button.
            for (int i = 0; i < Controls.Count; i++)
            {
                CustomRadioButton crb = (CustomRadioButton)Controls[i];

                crb.Text = newLabels[i];
            }

            ResizeMe();
        }

        private RadioButtonOrientation _orientation = RadioButtonOrientation.Vertical;
        /// <summary>
        /// The defaults hold two placeholder labels, but no buttons exist until Labels or
        /// Orientation is set, because only AddRadioButtons creates them.
        /// </summary>
        private string[] _labels = { "~TBD~", "~TBD~" };

        public string[] Labels
        {
            get
            {
                return _labels;
            }
            set
            {
                // Don't allow null
                if (value == null)
                {
                    // A null value becomes an empty array, and the existing buttons are left as
                    // they are.
                    _labels = new string[0];
                    return;
                }

                _labels = value;

                AddRadioButtons();

                // Force selection of the first one
                if (Controls.Count > 0)
                {
                    // After a rebuild through Labels, the first button is checked.
                    SelectedIndex = 0;
                }
            }
        }

        public RadioButtonOrientation Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                _orientation = value;

                // Recreates every button. Unlike the Labels setter, nothing is checked again
                // afterwards.
                AddRadioButtons();
            }
        }

        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                // A negative value clears every check with the handler detached, so
                // SelectionChanged is not raised and _selectedIndex keeps its old value.
                if (value < 0)
                {
                    for (int i = 0; i < Controls.Count; i++)
                    {
                        CustomRadioButton rb = (CustomRadioButton)Controls[i];

                        if (rb.Checked == true)
                        {
                            rb.Selected -= new CustomRadioButton.CheckChangedDelegate(OnSelected);
                            rb.Checked = false;
                            rb.Selected += new CustomRadioButton.CheckChangedDelegate(OnSelected);
                        }
                    }

                    return;
                }

                // Values at or above the button count are ignored. A valid value only sets that
                // button's Checked, and _selectedIndex is written solely in OnSelected.
                if (value >= 0 && value < Controls.Count)
                {
                    CustomRadioButton rb = (CustomRadioButton)Controls[value];
                    rb.Checked = true;
                }
            }
        }

        #endregion Public Members

        private void AddRadioButtons()
        {
            // Removes every child, including any control added from outside, before adding one
            // button per label.
            Controls.Clear();

            foreach (String s in _labels)
            {
                CustomRadioButton newRb = new CustomRadioButton();

                newRb.Text = s;
                newRb.Selected += new CustomRadioButton.CheckChangedDelegate(OnSelected);

                Controls.Add(newRb);
            }

            ResizeMe();
        }

        public void ResizeMe()
        {
            // Running positions and totals, all starting from the top-left corner.
            int xLoc = 0;
            int yLoc = 0;
            int width = 0;
            int height = 0;

            foreach (Control c in Controls)
            {
                if (c is CustomRadioButton)
                {
                    CustomRadioButton crb = (CustomRadioButton)c;

                    // Each button is sized to its own text before it is placed.
                    crb.ResizeMe();

                    c.Location = new System.Drawing.Point(xLoc, yLoc);

                    // Horizontal layout: the width sums each button's width plus _xPadding, and
                    // the height is the last button's height. Vertical layout: the width is the
                    // widest button and the height sums each height plus _yPadding. For example,
                    // two 20-px buttons with a _yPadding of 5 give a height of 50.
                    if (_orientation == RadioButtonOrientation.Horizontal)
                    {
                        xLoc += (crb.Width + _xPadding);
                        width += (crb.Width + _xPadding);
                        height = crb.Height;
                    }
                    else
                    {
                        yLoc += (crb.Height + _yPadding);

                        if (crb.Width > width)
                        {
                            width = crb.Width;
                        }

                        height += (crb.Height + _yPadding);
                    }
                }
            }

            // Padding after the last button is included, so the group is that much larger than its
            // contents.
            Size = new Size(width, height);
        }
    }

    /// <summary>
    /// Carries the zero-based position of the chosen button in the group's Controls.
    /// </summary>
    public class SelectionArgs : EventArgs
    {
        private int _index;

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }
    }

}
