/*
 * Legend entry with id, name, nullable settable value, unit, icon with settable size, fill and
 * border colors, and a visibility flag.
 */
using System.Drawing;

namespace VpxClient.Statistics
{
   public interface ILegendItem
   {
      string Id { get; }
      string Name { get; }
      float? Value { get; set; }
      string Unit { get; }
      Bitmap Icon { get; }
      Size IconSize { get; set; }
      Color Color { get; }
      Color BorderColor { get; }
      bool Visible { get; set; }
   }
}
