/*
 * Decides whether a mouse event should be ignored as a click. The overloads are layered, each
 * adding one check before delegating to a narrower overload: the enabled flag first, then the
 * position inside the control, then that the left button was used.
 */
using System.Windows.Forms;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    public static class MouseHelper
    {
        public static bool IgnoreMouseClick(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return true;
            } 
            return false;
        }

        public static bool IgnoreMouseClick(MouseEventArgs e, Control control)
        {
            // Bounds are compared with >, so X equal to Width or Y equal to Height still counts as
            // inside, and (0, 0) always passes.
            if (e.X < 0 || e.Y < 0 ||
                e.X > control.Bounds.Width || e.Y > control.Bounds.Height)
            {
                return true;
            }

            return IgnoreMouseClick(e);
        }

        public static bool IgnoreMouseClick(MouseEventArgs e, bool enabled)
        {
            if (!enabled)
            { 
                return true;
            } 
            return IgnoreMouseClick(e);
        }

        public static bool IgnoreMouseClick(MouseEventArgs e, Control control, bool enabled)
        {
            if (!enabled)
            {
                return true;
            }

            return IgnoreMouseClick(e, control);           
        } 
    }
}
