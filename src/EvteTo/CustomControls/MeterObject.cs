/*
 * Draws a cell as a framed horizontal bar, filled in proportion to Level out of TotalRange, and
 * sorts the column by Level through SortKey.
 */
using System;
using System.Drawing;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A cell that shows a level as a bar: Level out of TotalRange. A level below zero shows no
   /// bar. The column sorts by the level.
   /// </summary>
   public class MeterObject : ObjectEx
   {
      /// <summary>
      /// Starts at -1, so a new meter draws no bar until Level is set.
      /// </summary>
      private int mLevel = -1;
      private int mTotalRange = 100;

      public MeterObject()
      {
      }

      public int Level
      {
         get { return mLevel; }
         set { mLevel = value; }
      }

      public int TotalRange
      {
         get { return mTotalRange; }
         set { mTotalRange = value; }
      }

      public override object SortKey
      {
         get { return mLevel; }
      }

      public override void DoDraw(Graphics g, ItemInfo itemInfo, SubitemInfo subitemInfo)
      {
         Rectangle glyph, check, image, text;
         Layout(subitemInfo.m_bounds, out glyph, out check, out image, out text);
         DrawImage(g, image);
         // A zero or negative TotalRange also skips the bar, which avoids dividing by zero below.
         if (mLevel < 0 || mTotalRange <= 0)
         {
            return;
         }
         // The bar is inset 2 pixels horizontally and 3 vertically from the text area and is at
         // most 60 pixels wide. Math.Max keeps narrow cells from producing negative sizes.
         Rectangle bar = new Rectangle(text.X + 2, text.Y + 3, Math.Max(0, Math.Min(text.Width - 4, 60)), Math.Max(0, text.Height - 6));
         g.DrawRectangle(SystemPens.ControlDark, bar);
         // Level is capped at TotalRange, and the product is computed as a long so it cannot
         // overflow an int. For example, width 60 and level 25 of 100 fill 15 pixels.
         int filled = (int)((long)bar.Width * Math.Min(mLevel, mTotalRange) / mTotalRange);
         if (filled > 0)
         {
            using (Brush brush = new SolidBrush(Disabled ? SystemColors.GrayText : Color.SteelBlue))
            {
               g.FillRectangle(brush, bar.X + 1, bar.Y + 1, filled - 1, bar.Height - 1);
            }
         }
      }
   }
}
