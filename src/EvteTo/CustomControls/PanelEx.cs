/*
 * Panel that draws a 3D border over its client area after the normal paint. Changing either border
 * property invalidates the panel, so the next paint uses the new style or sides.
 */
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A panel with a 3D border of the given style on the given sides.
   /// </summary>
   public class PanelEx : Panel
   {
      private Border3DStyle mBorderStyleEx = Border3DStyle.Raised;
      private Border3DSide mSide = Border3DSide.All;

      public PanelEx()
      {
      }

      public Border3DStyle BorderStyleEx
      {
         get { return mBorderStyleEx; }
         set
         {
            mBorderStyleEx = value;
            Invalidate();
         }
      }

      public Border3DSide Side
      {
         get { return mSide; }
         set
         {
            mSide = value;
            Invalidate();
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         // Drawn after base.OnPaint so the border lies over the background rather than under it.
         ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, mBorderStyleEx, mSide);
      }
   }
}
