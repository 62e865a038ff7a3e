/*
 * Draws a column-header strip for a list out of bitmap pieces and lets the user pick a sort column
 * and flip its direction by clicking. The Columns setter lays out each ListBoxHeaderData's hit
 * rectangle left to right and records which column is currently selected. Mouse down marks the
 * column under the cursor as pressed and selected. Mouse up clears the pressed state, toggles
 * SortAscending when the same column is clicked twice, and raises SortOrderChangedEvent. Mouse
 * move tracks rollover. OnPaint picks a left cap, tiled center, divider and right cap for each
 * column from the per-column Selected, Pressed and Rollover flags plus whether the cursor is over
 * the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Header control whose painting and hit testing both read the same Columns list, so a column's
    /// painted span and its BoundsRectangle must stay the same width.
    /// </summary>
    [ToolboxItem(true)]
    public class CustomListBoxHeader : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handlers receive the clicked column after its Selected flag is set and, on a repeat
        /// click, after SortAscending has already been flipped.
        /// </summary>
        public delegate void SortOrderChangedDelegate(ListBoxHeaderData column);
        public event SortOrderChangedDelegate SortOrderChangedEvent;
        #region private member variables
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The paint and image-selection code index the first and last entries, so this list must
        /// hold at least one column whenever the control paints.
        /// </summary>
        private List<ListBoxHeaderData> _columns;
        /// <summary>
        /// Holds the column that was selected before the current click. Mouse up compares against
        /// it to decide whether to toggle direction, and restores its selection when a click lands
        /// on no column.
        /// </summary>
        private ListBoxHeaderData _previousSelectedColumn;
        /// <summary>
        /// Set from OnMouseMove. Pressed and rollover images are shown only while this is true, so
        /// dragging a pressed column off the control drops it back to its plain look.
        /// </summary>
        private bool _mouseOverControl = false;
        #endregion

        #region properties
        private bool _allowSorting = true;
        public bool AllowSorting
        {
            get { return _allowSorting; }
            set { _allowSorting = value; }
        }
        #endregion

        #region properties
        public List<ListBoxHeaderData> Columns
        {
            get { return _columns; }
            // Assigning a list immediately recomputes hit rectangles from each Width. A null list
            // throws here, inside SetBoundsRectangle.
            set 
            { 
                _columns = value;
                SetBoundsRectangle();
                // If no column in the new list is selected, the previous reference is kept, which
                // may point to a column from an older list.
                SetPreviousSelectedColumn();
            }
        }
        #endregion

        public CustomListBoxHeader()
        {
            InitializeComponent();
            // Runs after the designer setup so that placeholder columns exist before any paint or
            // mouse event can reach code that indexes _columns.
            CustomInitializeComponents();

            // WinForms rejects Color.Transparent as BackColor unless this style is enabled first,
            // so the order of these two lines matters.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomListBoxHeader));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "CustomListBoxHeader";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.AllowSorting == true)
            {
                // An ignored click returns before base.OnMouseDown, so subscribers to MouseDown do
                // not see it either.
                if (MouseHelper.IgnoreMouseClick(e, this, this.Enabled))
                {
                    return;
                }

                // Captures the selection as it was before this click changes it, which OnMouseUp
                // needs to detect a second click on the same column.
                SetPreviousSelectedColumn();

                // Bounds are adjacent and Rectangle.Contains excludes the right and bottom edges,
                // so at most one column is hit. A click past the last column or below y 16
                // deselects every column until mouse up restores one.
                foreach (ListBoxHeaderData data in _columns)
                {
                    if (data.BoundsRectangle.Contains(e.X, e.Y))
                    {
                        data.Pressed = true;
                        data.Selected = true;
                    }
                    else
                    {
                        data.Pressed = false;
                        data.Selected = false;
                    }
                }
                Invalidate();
            }
            
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (this.AllowSorting == true)
            {
                // Only columns whose flag actually changes are repainted, avoiding a full redraw
                // on every leave.
                foreach (ListBoxHeaderData data in _columns)
                {
                    if (data.Rollover == true)
                    {
                        data.Rollover = false;
                        Invalidate(data.BoundsRectangle, true);
                    }
                }
            }

            base.OnMouseLeave(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool mouseOverControl = false;
            Rectangle clientRectangle = this.ClientRectangle;
            // While a button is held the control keeps receiving moves outside its bounds, so this
            // test can turn false during a drag.
            if (clientRectangle.Contains(e.Location))
            {
                mouseOverControl = true;
            }

            if (_mouseOverControl != mouseOverControl)
            {
                _mouseOverControl = mouseOverControl;
                // A full repaint is needed because every image choice, including the end caps,
                // depends on _mouseOverControl.
                Invalidate();
            }

            if (this.AllowSorting == true)
            {
                foreach (ListBoxHeaderData data in _columns)
                {
                    if (data.BoundsRectangle.Contains(e.X, e.Y))
                    {
                        if (data.Rollover == false)
                        {
                            data.Rollover = true;
                            Invalidate(data.BoundsRectangle, true);
                        }
                    }
                    else
                    {
                        if (data.Rollover == true)
                        {
                            data.Rollover = false;
                            Invalidate(data.BoundsRectangle, true);
                        }
                    }
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.AllowSorting == true)
            {
                // This uses a different IgnoreMouseClick overload from OnMouseDown. An early
                // return skips the repaint and leaves Pressed flags as they were.
                if (MouseHelper.IgnoreMouseClick(e, this.Enabled))
                {
                    return;
                }

                int numSelectedColumns = 0;

                foreach (ListBoxHeaderData data in _columns)
                {
                    // Pressed is cleared on every column, not just the hit one, since the press
                    // may have started on a different column than the release.
                    data.Pressed = false;
                    if (data.BoundsRectangle.Contains(e.X, e.Y))
                    {
                        data.Selected = true;

                        // Reference comparison: a second click on the already-selected column
                        // reverses its direction, while clicking a new column keeps that column's
                        // stored direction.
                        if (data == _previousSelectedColumn)
                        {
                            data.SortAscending = !data.SortAscending;
                        }

                        try
                        {
                            // The empty catch absorbs any exception from handlers, including the
                            // one raised when no handler is attached. Every column is therefore
                            // still updated and the control still repaints.
                            SortOrderChangedEvent(data);
                        }
                        catch (Exception)
                        {
                        }

                        ++numSelectedColumns;
                    }
                    else
                    {
                        data.Selected = false;
                    }
                }

                // A release outside every column, for example to the right of the last one, puts
                // the selection back on the column remembered at mouse down.
                if (numSelectedColumns == 0)
                {
                    _previousSelectedColumn.Selected = true;
                }

                Invalidate();
            }
            
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Point point1;
            Point point2;
            Point point3;

            Bitmap leftImage = null;
            Bitmap rightImage = null;
            Bitmap columnDivider = ImageHelper.ColsortDivider;
            Bitmap sortArrowDown = ImageHelper.ColsortArrowDown;
            Bitmap sortArrowUp = ImageHelper.ColsortArrowUp;

            // Nearest-neighbor sampling with a half-pixel offset keeps stretched slices hard-edged
            // instead of blending their borders with transparent pixels.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;

            //get left and right images
            leftImage = GetLeftImage();
            rightImage = GetRightImage();

            //draw bit of the left image
            point1 = new Point(0, 0);
            // DrawImage with three points maps the bitmap to the parallelogram given by its
            // upper-left, upper-right and lower-left corners, here simply its own size at the
            // origin.
            point2 = new Point(leftImage.Width, 0);
            point3 = new Point(0, leftImage.Height);

            Point[] destPara1 = new Point[3] { point1, point2, point3 };
            e.Graphics.DrawImage(leftImage, destPara1);

            //set point to start drawing the other images
            int curWidth = leftImage.Width;

            //iterate through columns, stretching between the left and right image as wide as the column has to be

            for (int i = 0; i < _columns.Count; i++)
            {
                ListBoxHeaderData column = _columns[i];

                Bitmap centerImage = GetCenterImage(column);
                int columnWidth = column.Width;

                //deduct the left and right image width from the width
                if (_columns.Count == 1)
                {
                    columnWidth -= leftImage.Width;
                    columnWidth -= rightImage.Width;
                }
                else if (i == 0)
                {
                    columnWidth -= leftImage.Width;
                    columnWidth -= columnDivider.Width;
                }
                else if (i >= _columns.Count - 1)
                {
                    columnWidth -= rightImage.Width;
                }
                else
                {
                    columnWidth -= columnDivider.Width;
                }

                // The do-while always draws at least one slice. A remaining width of 94 becomes
                // slices of 50 and 44.
                int dw = columnWidth;
                int pos = 0;

                //draw the column image until the width is drawn
                do
                {
                    int drawWidth = dw;
                    if (drawWidth > 50)
                    {
                        drawWidth = 50;
                    }

                    point1 = new Point(curWidth + pos, 0);
                    point2 = new Point(curWidth + pos + drawWidth, 0);
                    // Each slice stretches the whole center bitmap horizontally to drawWidth at
                    // its own height.
                    point3 = new Point(curWidth + pos, centerImage.Height);

                    Point[] destPara2 = new Point[3] { point1, point2, point3 };
                    e.Graphics.DrawImage(centerImage, destPara2);

                    dw -= drawWidth;
                    pos += drawWidth;

                } while (dw > 0);

                //draw the text and sort order image if needed
                if (column.Text != null && column.Text.Length > 0)
                {
                    //measure text
                    SizeF textSize = e.Graphics.MeasureString(column.Text, this.Font);

                    //calculate text position
                    float textPosX = 3;
                    // Text is offset 3 pixels into the column's fill area and centered vertically
                    // on the center bitmap's height.
                    float textPosY = (centerImage.Height - textSize.Height) / 2;

                    //render text
                    e.Graphics.DrawString(column.Text, this.Font, new System.Drawing.SolidBrush(System.Drawing.Color.White), curWidth + textPosX, textPosY);

                    //chekc if column is selected
                    if (column.Selected == true)
                    {
                        // The arrow sits 6 pixels past the measured text end, at a fixed 6 pixels
                        // from the top, using the up arrow's size for both directions.
                        int triPosX = curWidth + (int)textSize.Width + 3 + 3;

                        point1 = new Point(triPosX, 6);
                        point2 = new Point(triPosX + sortArrowUp.Width, 6);
                        point3 = new Point(triPosX, 6 + sortArrowUp.Height);

                        Point[] destPara3 = new Point[3] { point1, point2, point3 };

                        if (column.SortAscending == true)
                        {
                            e.Graphics.DrawImage(sortArrowUp, destPara3);
                        }
                        else
                        {
                            e.Graphics.DrawImage(sortArrowDown, destPara3);
                        }
                    }
                }

                // curWidth now points to the end of this column's fill. For every column but the
                // last, the divider is drawn there and accounted for.
                curWidth += columnWidth;

                //draw divider
                if (i < _columns.Count - 1)
                {
                    point1 = new Point(curWidth, 0);
                    point2 = new Point(curWidth + columnDivider.Width, 0);
                    point3 = new Point(curWidth, columnDivider.Height);

                    Point[] destPara4 = new Point[3] { point1, point2, point3 };
                    e.Graphics.DrawImage(columnDivider, destPara4);

                    curWidth += columnDivider.Width;
                }
            }

            //draw bit of the right image
            point1 = new Point(curWidth, 0);
            // After the loop, curWidth equals the total width minus the right cap, so the cap
            // closes the last column exactly.
            point2 = new Point(curWidth + rightImage.Width, 0);
            point3 = new Point(curWidth, rightImage.Height);

            Point[] destPara5 = new Point[3] { point1, point2, point3 };
            e.Graphics.DrawImage(rightImage, destPara5);

            //draw line
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(60,60,60)), 0, rightImage.Height + 1, this.Width, 1);

            base.OnPaint(e);
        }

        private void CustomInitializeComponents()
        {
            // Starts with a detached placeholder so _previousSelectedColumn is never null, even if
            // no column in a later list is selected.
            _previousSelectedColumn = new ListBoxHeaderData();

            List<ListBoxHeaderData> tempList = new List<ListBoxHeaderData>();
            ListBoxHeaderData data = new ListBoxHeaderData();
            // The placeholder pair, 100 and 75 pixels wide with the first selected, gives painting
            // and hit testing valid columns until real ones are assigned.
            data.Text = "~TBD~";
            data.Width = 100;
            data.Selected = true;
            data.SortAscending = true;
            tempList.Add(data);

            data = new ListBoxHeaderData();
            data.Text = "~TBD~";
            data.Width = 75;
            data.Selected = false;
            data.SortAscending = true;
            tempList.Add(data);

            // Goes through the property setter, so bounds are laid out and the first column
            // becomes the remembered selection.
            Columns = tempList;
        }

        private void SetBoundsRectangle()
        {
            int x = 0;
            foreach (ListBoxHeaderData data in _columns)
            {
                // Columns are placed back to back from x 0 with a fixed height of 16. With widths
                // 100 and 75 the rectangles span 0 to 100 and 100 to 175.
                data.BoundsRectangle = new Rectangle(x, 0, data.Width, 16);
                x += data.Width;
            }
        }

        private void SetPreviousSelectedColumn()
        {
            // Takes the first selected column in list order. Later selected columns are ignored.
            foreach (ListBoxHeaderData temp in _columns)
            {
                if (temp.Selected == true)
                {
                    _previousSelectedColumn = temp;
                    break;
                }
            }
        }

        private Bitmap GetLeftImage()
        {
            Bitmap image = null;

            // The left cap follows the first column's state. Pressed is checked before rollover,
            // so a held button shows the down image even while hovering.
            if (_columns[0].Selected == true)
            {
                if (_columns[0].Pressed == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortSelectedDownLeft;
                }
                else if (_columns[0].Rollover == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortSelectedLeftRoll;
                }
                else
                {
                    image = ImageHelper.ColsortSelectedLeft;
                }
            }
            else
            {
                if (_columns[0].Pressed == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortStandardLeftDown;
                }
                else if (_columns[0].Rollover == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortStandardLeftRoll;
                }
                else
                {
                    image = ImageHelper.ColsortStandardLeft;
                }
            }

            return image;
        }

        private Bitmap GetRightImage()
        {
            Bitmap image = null;

            // Mirrors GetLeftImage for the right cap, using the last column's state. With one
            // column, both caps follow that same column.
            if (_columns[_columns.Count - 1].Selected == true)
            {
                if (_columns[_columns.Count - 1].Pressed == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortSelectedDownRight;
                }
                else if (_columns[_columns.Count - 1].Rollover == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortSelectedRightRoll;
                }
                else
                {
                    image = ImageHelper.ColsortSelectedRight;
                }
            }
            else
            {
                if (_columns[_columns.Count - 1].Pressed == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortStandardRightDown;
                }
                else if (_columns[_columns.Count - 1].Rollover == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortStandardRightRoll;
                }
                else
                {
                    image = ImageHelper.ColsortStandardRight;
                }
            }

            return image;
        }

        private Bitmap GetCenterImage(ListBoxHeaderData column)
        {
            Bitmap image = null;

            // Selected decides the image family, then pressed, then rollover, each only while the
            // cursor is over the control.
            if (column.Selected == true)
            {
                if (column.Pressed == true && _mouseOverControl == true )
                {
                    image = ImageHelper.ColsortSelectedPixelDown;
                }
                else if (column.Rollover == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortSelectedPixelRoll;
                }
                else
                {
                    image = ImageHelper.ColsortSelectedPixel;
                }
            }
            else
            {
                if (column.Pressed == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortStandardPixelDown;
                }
                else if (column.Rollover == true && _mouseOverControl == true)
                {
                    image = ImageHelper.ColsortStandardPixelRoll;
                }
                else
                {
                    image = ImageHelper.ColsortStandardPixel;
                }
            }

            return image;
        }
    }

    [Serializable()]
    public class ListBoxHeaderData
    {
        #region properties
        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        #region properties
        private int _width;
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }
        #endregion

        #region properties
        private bool _selected;
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
        #endregion

        #region properties
        private bool _pressed;
        public bool Pressed
        {
            get { return _pressed; }
            set { _pressed = value; }
        }
        #endregion

        #region properties
        private bool _rollover;
        public bool Rollover
        {
            get { return _rollover; }
            set { _rollover = value; }
        }
        #endregion

        #region properties
        private bool _sortAscending = true;
        public bool SortAscending
        {
            get { return _sortAscending; }
            set { _sortAscending = value; }
        }
        #endregion

        #region properties
        /// <summary>
        /// Hit-test area in the header's client coordinates. It is rewritten whenever the owning
        /// control's Columns list is assigned.
        /// </summary>
        private Rectangle _boundsRectangle = new Rectangle(0, 0, 0, 0);
        public Rectangle BoundsRectangle
        {
            get { return _boundsRectangle; }
            set { _boundsRectangle = value; }
        }
        #endregion

        #region properties
        private IComparer<NetworkDisplayItem> _ascendingSortComparer;
        public IComparer<NetworkDisplayItem> AscendingSortComparer
        {
            get { return _ascendingSortComparer; }
            set { _ascendingSortComparer = value; }
        }
        #endregion

        #region properties
        private IComparer<NetworkDisplayItem> _descendingSortComparer;
        public IComparer<NetworkDisplayItem> DescendingSortComparer
        {
            get { return _descendingSortComparer; }
            set { _descendingSortComparer = value; }
        }
        #endregion
    }
}
