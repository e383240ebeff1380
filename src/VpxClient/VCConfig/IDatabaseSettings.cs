/*
 * One bindable numerical field for the maximum database connections.
 */
#region Using Directives
using VpxClient.Common.ControlBinding;
#endregion

namespace VpxClient.VCConfig
{
   public interface IDatabaseSettings
   {
      INumericalField MaxDBConnection { get; }
   }
}
