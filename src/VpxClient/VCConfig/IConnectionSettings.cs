/*
 * Two bindable numerical timeouts, for normal and long operations.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface IConnectionSettings
   {
      INumericalField NormOpTimeoutSeconds { get; }
      INumericalField LongOpTimeoutSeconds { get; }
   }
}
