/*
 * Splitter that, while LinearGradient is set, covers its area after the normal paint with a
 * gradient from the light highlight colour to BackColor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A splitter that can paint itself with a gradient.
   /// </summary>
   public class SplitterEx : Splitter
   {
      private bool mLinearGradient;

      public SplitterEx()
      {
      }

      public bool LinearGradient
      {
         get { return mLinearGradient; }
         set
         {
            mLinearGradient = value;
            Invalidate();
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         // Zero-size areas are skipped, since a LinearGradientBrush cannot be built on an empty
         // rectangle.
         if (mLinearGradient && Width > 0 && Height > 0)
         {
            // A wide, flat splitter shades top to bottom and a tall one shades left to right, so
            // the colour changes across its thickness.
            LinearGradientMode mode = Width > Height ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            using (Brush brush = new LinearGradientBrush(ClientRectangle, SystemColors.ControlLightLight, BackColor, mode))
            {
               e.Graphics.FillRectangle(brush, ClientRectangle);
            }
         }
      }
   }
}
