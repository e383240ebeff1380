/*
 * Active Directory settings as bindable fields: connection timeout, query limit toggle and size,
 * validation toggle and period.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface IActiveDirectorySettings
   {
      INumericalField ConnectionTimeout { get; }
      IBoolean EnableQueryLimit { get; }
      INumericalField QuerySizeLimit { get; }
      IBoolean EnableValidation { get; }
      INumericalField ValidationPeriod { get; }
   }
}
