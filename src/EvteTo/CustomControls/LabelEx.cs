/*
 * A label whose text can be drawn anti-aliased and that can show a tooltip; the ToolTip is created
 * only on the first non-empty tooltip text and is disposed with the label.
 */
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A label that can draw its text anti-aliased.
   /// </summary>
   public class LabelEx : Label
   {
      private bool mAntiAliasedText;
      private ToolTip mToolTip;
      private string mTooltipText = string.Empty;

      public LabelEx()
      {
      }

      public bool AntiAliasedText
      {
         get { return mAntiAliasedText; }
         set
         {
            mAntiAliasedText = value;
            // Repaints so the next OnPaint uses the new setting.
            Invalidate();
         }
      }

      /// <summary>
      /// The text shown in a tooltip while the mouse rests on the label; none while empty.
      /// </summary>
      public string TooltipText
      {
         get { return mTooltipText; }
         set
         {
            mTooltipText = value ?? string.Empty;
            // While no ToolTip exists, an empty text creates none; once one exists, an empty text
            // is still passed on and clears the tip.
            if (mToolTip == null)
            {
               if (mTooltipText.Length == 0)
               {
                  return;
               }
               mToolTip = new ToolTip();
            }
            mToolTip.SetToolTip(this, mTooltipText);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && mToolTip != null)
         {
            mToolTip.Dispose();
            mToolTip = null;
         }
         base.Dispose(disposing);
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         if (mAntiAliasedText)
         {
            // Set on this paint's Graphics before the base class draws the text; when off, the
            // hint is left unchanged.
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
         }
         base.OnPaint(e);
      }
   }
}
