/*
 * Stacked-bar component that adds fill and border colors.
 */
using System.Drawing;

namespace VpxClient.Statistics
{
   public interface IBar : IStackBarGraphicComponent
   {
      Color Color { get; }
      Color BorderColor { get; }
   }
}
