/*
 * Logging options exposed as one single-selection field.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface ILoggingSettings
   {
      ISingleSelection LoggingOptions { get; }
   }
}
