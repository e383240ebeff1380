/*
 * Cell that draws a horizontal meter in place of its text when Level is zero or more, and its text
 * otherwise. It reuses TextObject's Layout, so the meter sits where text would, after any glyph,
 * check box and image. Sorting uses Level, so rows order by progress.
 */
namespace EvteTo.CustomControls
{
   /// <summary>
   /// A progress cell: a meter out of 100 beside the text of TextList.
   /// </summary>
   public class ProgressObject : TextObject
   {
      private int mLevel = -1;

      public ProgressObject()
      {
      }

      /// <summary>
      /// Percent done; below zero no bar is drawn.
      /// </summary>
      public int Level
      {
         get { return mLevel; }
         set { mLevel = value; }
      }

      public override object SortKey
      {
         get { return mLevel; }
      }

      public override void DoDraw(System.Drawing.Graphics g, ItemInfo itemInfo, SubitemInfo subitemInfo)
      {
         System.Drawing.Rectangle glyph, check, image, text;
         Layout(subitemInfo.m_bounds, out glyph, out check, out image, out text);
         DrawImage(g, image);
         if (mLevel >= 0)
         {
            // The bar is inset 2 px on the left and 3 px at top and bottom, and is at most 60 px
            // wide; e.g. a 100x20 text area gives a 60x14 bar.
            System.Drawing.Rectangle bar = new System.Drawing.Rectangle(text.X + 2, text.Y + 3,
               System.Math.Max(0, System.Math.Min(text.Width - 4, 60)), System.Math.Max(0, text.Height - 6));
            g.DrawRectangle(System.Drawing.SystemPens.ControlDark, bar);
            // Levels above 100 are capped; e.g. a width of 60 at level 50 fills 30 px.
            int filled = bar.Width * System.Math.Min(mLevel, 100) / 100;
            if (filled > 1)
            {
               // The fill sits one pixel inside the outline, so a filled width of 1 or less draws
               // nothing.
               g.FillRectangle(System.Drawing.Brushes.SteelBlue, bar.X + 1, bar.Y + 1, filled - 1, bar.Height - 1);
            }
         }
         else
         {
            DrawText(g, DisplayText, text, subitemInfo, false);
         }
      }
   }
}
