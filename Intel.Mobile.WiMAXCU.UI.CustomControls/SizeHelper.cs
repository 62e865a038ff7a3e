/*
 * Measures text width for layout and walks a control tree so that every ICustomControl
 * recalculates its size. ResizeCustomControls and ResizeCustomControl call each other, visiting
 * each control and then its children.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    public static class SizeHelper
    {
        public static int MeasureDisplayStringWidth(Graphics graphics, string text, System.Drawing.Font font)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            
            // The whole string is registered as one character range inside a 1000 by 1000 layout
            // box, and the bounds of the single returned region give its drawn extent.
            StringFormat format = new StringFormat();
			RectangleF rect = new RectangleF(0, 0, 1000, 1000);
			CharacterRange[] ranges = { new CharacterRange(0, text.Length)};
			Region[] regions = new Region[1];
			format.SetMeasurableCharacterRanges(ranges);
			
			regions = graphics.MeasureCharacterRanges(text, font, rect, format);
			// Example: a right edge of 57.3 becomes (int)58.3 = 58, plus 4 of padding, giving 62.
			rect = regions[0].GetBounds(graphics);

            // Added white space to the end of the text string to make up for the 'cutting off' of the test
            return (int)(rect.Right + 1.0f) + 4;
        }

        public static void ResizeCustomControls(Control.ControlCollection controls)
        {
            for(int i=0; i<controls.Count; i++)
            {
                ResizeCustomControl( controls[i] );
            }
        }

        private static void ResizeCustomControl(Control control)
        {
            // A control's own ResizeMe runs before its children are visited, so the children are
            // resized after their parent.
            if(control is ICustomControl)
            {
                ((ICustomControl)control).ResizeMe();
            }

            if(control.HasChildren)
            {
                ResizeCustomControls(control.Controls);
            }
        }
    }
}
