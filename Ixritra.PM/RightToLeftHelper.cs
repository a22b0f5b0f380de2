/*
 * Mirrors child controls horizontally inside their parent for right-to-left layout, recursing into
 * panels and group boxes so that nested children mirror within their own container.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Ixritra.PM
{
    public static class RightToLeftHelper
    {
        public static void ApplyRTLRecursively(Control startControl)
        {
            foreach (Control control in startControl.Controls)
            {
                control.Location = CalculateRTL(control.Location, startControl.Size, control.Size);
                if (control is Panel || control is GroupBox)
                {
                    // These controls can have children so recurse
                    ApplyRTLRecursively(control);
                }
            }
        }

        public static void ApplyRTLToSingleControl(Control theControl)
        {
            // The control must already have a parent, and mirroring is its own inverse, so a
            // second call restores the original position.
            theControl.Location = CalculateRTL(theControl.Location, theControl.Parent.Size, theControl.Size);
        }

        private static Point CalculateRTL(Point currentPoint, Size parentSize, Size currentSize)
        {
            // For example, a parent 300 wide with a 100-wide control at X 20 gives X 180.
            return new Point(parentSize.Width - currentSize.Width - currentPoint.X, currentPoint.Y);
        }
    }
}
