/*
 * Base shape shared by IBar and IMarker: id, name, unit and a settable nullable value.
 */
using System.Windows.Forms;

namespace VpxClient.Statistics
{
   public interface IStackBarGraphicComponent
   {
      string Id { get; }
      float? Value { get; set; }
      string Name { get; }
      string Unit { get; }
   }
}
