using System.Collections.Generic;
using System.Drawing;

namespace VpxClient.Statistics
{
   /// <summary>
   /// Brushes and pens of the graphs, one per color, made on first use and kept for the life of
   /// the program (the graphs repaint often).
   /// </summary>
   public static class StockResources
   {
      private static readonly Dictionary<Color, SolidBrush> sBrushes = new Dictionary<Color, SolidBrush>();
      private static readonly Dictionary<Color, Pen> sPens = new Dictionary<Color, Pen>();

      public static SolidBrush SolidBrush(Color color)
      {
         lock (sBrushes)
         {
            SolidBrush brush;
            if (!sBrushes.TryGetValue(color, out brush))
            {
               brush = new SolidBrush(color);
               sBrushes[color] = brush;
            }
            return brush;
         }
      }

      public static Pen Pen(Color color)
      {
         lock (sPens)
         {
            Pen pen;
            if (!sPens.TryGetValue(color, out pen))
            {
               pen = new Pen(color);
               sPens[color] = pen;
            }
            return pen;
         }
      }
   }
}
