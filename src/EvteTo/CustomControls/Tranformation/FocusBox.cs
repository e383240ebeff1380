using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls.Tranformation
{
   /// <summary>
   /// Gives a control without text (such as a bare check box) a visible focus: a dotted box is
   /// drawn around it while it has the focus.
   /// </summary>
   public static class FocusBox
   {
      public static void Apply(Control control)
      {
         if (control == null)
         {
            return;
         }
         control.Paint += OnPaint;
         control.GotFocus += OnFocusChanged;
         control.LostFocus += OnFocusChanged;
      }

      private static void OnFocusChanged(object sender, EventArgs e)
      {
         ((Control)sender).Invalidate();
      }

      private static void OnPaint(object sender, PaintEventArgs e)
      {
         Control control = (Control)sender;
         if (control.Focused)
         {
            Rectangle box = new Rectangle(0, 0, Math.Min(control.Width, 17), control.Height);
            ControlPaint.DrawFocusRectangle(e.Graphics, box);
         }
      }
   }
}
