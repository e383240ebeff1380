/*
 * A Panel that can draw a one-pixel rectangle of BorderColor, gray by default, around its edge
 * when DrawBorder is true.
 */
using System.Drawing;
using System.Windows.Forms;
namespace EvteTo.SearchControls {
   internal class BorderWrapper : Panel {

      public Color BorderColor {
         get { return mBorederColor; }
         set { mBorederColor = value; }
      }
      private Color mBorederColor = Color.Gray;

      public bool DrawBorder {
         get { return mDrawBorder; }
         set { mDrawBorder = value; }
      }
      private bool mDrawBorder = true;

      public BorderWrapper() {
         
         Padding = new Padding(0,0,0,0);
      }

      /// <summary>
      /// Padding of 1 and a size 2 larger frame the wrapped control, e.g. a 100x20 control gives a
      /// 102x22 wrapper.
      /// </summary>
      public BorderWrapper(Control control) {
         Padding = new Padding(1, 1, 1, 1);
         Width = control.Width + 2;
         Height = control.Height + 2;
         control.Dock = DockStyle.Top;
         Controls.Add(control);
      }

      protected override void OnPaint(PaintEventArgs e) {
         base.OnPaint(e);
         if (DrawBorder) {
            using (Pen pen = new Pen(mBorederColor, 1)) {
               // Width - 1 and Height - 1 keep the right and bottom lines of the one-pixel pen
               // inside the panel.
               e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
         }
      }
   }
}
