using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.RAS
{
   /// <summary>
   /// A label that, docked and auto-sized, wraps its text at the width its parent gives it (a
   /// plain auto-sized label grows on one line instead).
   /// </summary>
   public class DockLabel : Label
   {
      public override Size GetPreferredSize(Size proposedSize)
      {
         if (Parent == null || Dock == DockStyle.None)
         {
            return base.GetPreferredSize(proposedSize);
         }
         int width = Parent.DisplayRectangle.Width - Margin.Horizontal;
         if (Parent is TableLayoutPanel)
         {
            TableLayoutPanel table = (TableLayoutPanel)Parent;
            int column = table.GetColumn(this);
            int[] widths = table.GetColumnWidths();
            if (column >= 0 && column < widths.Length)
            {
               width = widths[column] - Margin.Horizontal;
            }
         }
         if (width <= 0)
         {
            return base.GetPreferredSize(proposedSize);
         }
         Size text = TextRenderer.MeasureText(Text, Font, new Size(width - Padding.Horizontal, int.MaxValue),
            TextFormatFlags.WordBreak);
         return new Size(width, text.Height + Padding.Vertical);
      }
   }
}
