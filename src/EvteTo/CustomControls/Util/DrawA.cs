using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteTo.CustomControls.Util
{
   /// <summary>
   /// Drawing helpers of the controls.
   /// </summary>
   public static class DrawA
   {
      /// <summary>
      /// Width in pixels of text drawn in the font of control, anti-aliased when antiAliased.
      /// </summary>
      public static int GetTextExtent(Control control, string text, bool antiAliased)
      {
         if (string.IsNullOrEmpty(text))
         {
            return 0;
         }
         if (!antiAliased)
         {
            return TextRenderer.MeasureText(text, control.Font).Width;
         }
         using (Graphics g = control.CreateGraphics())
         {
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            return (int)System.Math.Ceiling(g.MeasureString(text, control.Font).Width);
         }
      }
   }
}
