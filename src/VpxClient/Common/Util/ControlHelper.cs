/*
 * Resizes a docked control to fit its visible children. A control docked Top or Bottom takes the
 * height of the lowest child bottom edge, and one docked Left or Right takes the width of the
 * rightmost child right edge. A hidden control, or any other dock style, is left unchanged.
 */
namespace VpxClient.Common.Util {
   using System.Windows.Forms;

   internal class ControlHelper {
      public static void AutoDockResize(Control c) {
         if (!c.Visible) {
            return;
         }

         if (c.Dock == DockStyle.Top || c.Dock == DockStyle.Bottom) {
            // The height starts at 0, so with no visible child the control collapses to 0. For
            // example, children ending at 20 and 45 give a height of 45.
            int height = 0;
            foreach (Control child in c.Controls) {
               if (child.Visible && height < child.Bottom) {
                  height = child.Bottom;
               }
            }

            if (c.Height != height) {
               c.Height = height;
            }
         } else if (c.Dock == DockStyle.Left || c.Dock == DockStyle.Right) {
            int width = 0;
            foreach (Control child in c.Controls) {
               if (child.Visible && width < child.Right) {
                  width = child.Right;
               }
            }

            if (c.Width != width) {
               c.Width = width;
            }
         }
      }
   } // ControlHelper
}
