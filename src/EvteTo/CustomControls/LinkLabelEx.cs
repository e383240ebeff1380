/*
 * Lets a link label request anti-aliased text. The flag is applied to the paint Graphics just
 * before the normal LinkLabel painting runs.
 */
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A link label that can draw its text anti-aliased.
   /// </summary>
   public class LinkLabelEx : LinkLabel
   {
      private bool mAntiAliasedText;

      public LinkLabelEx()
      {
      }

      public bool AntiAliasedText
      {
         get { return mAntiAliasedText; }
         set
         {
            mAntiAliasedText = value;
            // Repaints at once so the new setting shows without waiting for another paint.
            Invalidate();
         }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         if (mAntiAliasedText)
         {
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
         }
         base.OnPaint(e);
      }
   }
}
