/*
 * Declares a generic poller that raises OnPoll with typed results, and in a second namespace the
 * proxy switch states.
 */
namespace VpxClient.Common
{
   public interface PropertyPoller<ResultType>
   {
      void Destroy();
      void RetrieveData();
      event QuabeVia.NotifyHandler<ResultType> OnPoll;
      bool Enabled { get; set; }
   }
}

namespace VpxClient.DVS
{
   public enum ProxySwitchState
   {
      NotInitialized,
      Initialized,
      InitializedWithoutPriv,
      GhostProxySwitch,
      NeedsRefresh,
      Error
   }
}
