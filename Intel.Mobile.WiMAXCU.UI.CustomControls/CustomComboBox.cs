/*
 * Combo box limited to picking from its list. It paints its own closed face: a flat outline, the
 * current text and an arrow bitmap stretched down the right edge. The rows of the open list are
 * owner-drawn. When DrawItem is raised for the edit portion, DrawListBoxItem records that row's
 * text and origin in m_SelectedText and m_SelectedTextLocation. PaintComboBox runs from both
 * OnPaint and OnPaintBackground and reads those fields together with m_HasFocus, which the focus
 * overrides set before invalidating. It uses them to choose between highlight and window colours.
 * The Text property returns the recorded string instead of the base combo text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    [ToolboxItem(true)]
    public class CustomComboBox : ComboBox
    {
        /// <summary>
        /// Set by DrawListBoxItem for the edit portion or directly through Text. It is null until
        /// one of these happens, and while it is null PaintComboBox draws no text.
        /// </summary>
        private String m_SelectedText;
        /// <summary>
        /// Starts at (3,3) and is overwritten with the bounds origin of the edit portion each time
        /// that portion is drawn.
        /// </summary>
        private Point m_SelectedTextLocation = new Point(3, 3);
        /// <summary>
        /// The four brushes are owned by this control and disposed in Dispose.
        /// </summary>
        private Brush m_HighlightTextBrush = new SolidBrush(SystemColors.HighlightText);
        private Brush m_HighlightBrush = new SolidBrush(SystemColors.Highlight);
        private Brush m_WindowTextBrush = new SolidBrush(SystemColors.WindowText);
        private Brush m_WindowBrush = new SolidBrush(SystemColors.Window);
        private bool m_HasFocus = false;

        public CustomComboBox()
        {
            Size = new Size(75, 21);
            // DropDownList rules out free typing, so the face always shows a list entry.
            // OwnerDrawFixed sends every row through DrawListBoxItem.
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            // With UserPaint set, the face is painted by OnPaint instead of by the native control.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            DrawItem += new DrawItemEventHandler(DrawListBoxItem);
        }

        protected override void Dispose(bool disposing)
        {
            m_HighlightTextBrush.Dispose();
            m_HighlightBrush.Dispose();
            m_WindowTextBrush.Dispose();
            m_WindowBrush.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pea)
        {
            base.OnPaint(pea);
            PaintComboBox(pea);
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            base.OnPaintBackground(pea);
            PaintComboBox(pea);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            m_HasFocus = true;
            base.OnGotFocus(e);
            // The repaint makes the highlight appear or disappear along with focus.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            m_HasFocus = false;
            base.OnLostFocus(e);
            Invalidate();
        }

        public override String Text
        {
            get
            {
                // Returns the last recorded text, not the base ComboBox text. Setting it does not
                // select an item or invalidate, so it only changes what the face shows at the next
                // paint.
                return m_SelectedText;
            }
            set
            {
                m_SelectedText = value;
            }
        }

        private void PaintComboBox(PaintEventArgs pea)
        {
            Bitmap bm = ImageHelper.BtnCombobox;

            // A 1-px outline around the whole client area.
            pea.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(104, 112, 129))), 0, 0, Width - 1, Height - 1);

            Brush brushToUse = null;

            // When focused, a highlight band runs from the text origin to 4 px short of the arrow
            // bitmap and is one measured line plus 2 px high. For example, width 75, text X 3 and
            // a 17-px bitmap give 75-3-17-4 = 51 px.
            if (m_HasFocus == true && m_SelectedText != null)
            {
                SizeF size = pea.Graphics.MeasureString(m_SelectedText, this.Font);

                if (this.DropDownStyle != ComboBoxStyle.Simple)
                {
                    pea.Graphics.FillRectangle(m_HighlightBrush, m_SelectedTextLocation.X,
                    (float)m_SelectedTextLocation.Y, this.Width - m_SelectedTextLocation.X - bm.Width - 4,
                    size.Height + 2);
                }

                brushToUse = m_HighlightTextBrush;
            }
            else
            {
                // When not focused, the area inside the 1-px outline is filled with the window
                // colour.
                pea.Graphics.FillRectangle(m_WindowBrush, 1, 1, this.Width - 2,
                    this.Height - 2);

                brushToUse = m_WindowTextBrush;
            }

            if (m_SelectedText != null)
            {
                pea.Graphics.DrawString(m_SelectedText, this.Font, brushToUse,
                    m_SelectedTextLocation);
            }

            // The three points map the bitmap's top-left, top-right and bottom-left corners. The
            // bitmap is therefore drawn at its own width, flush with the right edge, and stretched
            // to the full control height.
            Point point1 = new Point(Width - bm.Width, 0);
            Point point2 = new Point(Width, 0);
            Point point3 = new Point(Width - bm.Width, Height);

            Point[] destinationArray = new Point[3] { point1, point2, point3 };

            if (this.DropDownStyle != ComboBoxStyle.Simple)
            {
                pea.Graphics.DrawImage(bm, destinationArray);
            }
        }

        private void DrawListBoxItem(Object obj, DrawItemEventArgs eventArgs)
        {
            // Index -1 comes with no current item, so only the background is drawn.
            if (eventArgs.Index < 0)
            {
                eventArgs.DrawBackground();
                return;
            }
            // The cast requires every entry in Items to be a string.
            String strListItemText = (String)this.Items[eventArgs.Index];
            eventArgs.DrawBackground();

            if ((eventArgs.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                eventArgs.Graphics.DrawString(strListItemText, this.Font,
                    this.m_HighlightTextBrush, new Point(eventArgs.Bounds.X,
                    eventArgs.Bounds.Y));
            }
            else
            {
                eventArgs.Graphics.DrawString(strListItemText, this.Font,
                    this.m_WindowTextBrush, new Point(eventArgs.Bounds.X,
                    eventArgs.Bounds.Y));
            }

            // ComboBoxEdit marks the closed face rather than a row of the open list. Recording it
            // here is what lets PaintComboBox draw the current choice.
            if ((eventArgs.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                this.m_SelectedTextLocation = new Point(eventArgs.Bounds.X, eventArgs.Bounds.Y);
                this.m_SelectedText = strListItemText;
            }
        }
    }
}
