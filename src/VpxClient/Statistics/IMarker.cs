/*
 * Stacked-bar component carrying an icon, a strikethrough flag and an Alignment.
 */
using System.Drawing;

namespace VpxClient.Statistics
{
   public interface IMarker : IStackBarGraphicComponent
   {
      Bitmap Icon { get; }
      bool Strikethrough { get; }
      Alignment Alignment { get; }
   }
}
