/*
 * Task and event maximum ages, each paired with its own enable toggle.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface IDatabaseCleanupConfig
   {
      IBoolean TaskMaxAgeEnabled { get; }
      INumericalField TaskMaxAge { get; }
      IBoolean EventMaxAgeEnabled { get; }
      INumericalField EventMaxAge { get; }
   }
}
