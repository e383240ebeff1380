using QuabeVia;

namespace VpxClient.Cluster
{
   /// <summary>
   /// The availability states a host's HA agent reports (its DasFdmHostState.State, a wire name of
   /// DasFdmAvailabilityState), and the shared list of their display texts.
   /// </summary>
   public class DasFdmAvailabilityStateLookup
   {
      public const string UNINIT_STATE = "uninitialized";
      public const string ELECTION_STATE = "election";
      public const string MASTER_STATE = "master";
      public const string CONNECTED_STATE = "connectedToMaster";
      public const string PARTITIONED_STATE = "networkPartitionedFromMaster";
      public const string ISOLATED_STATE = "networkIsolated";
      public const string HOST_UNREACHABLE_STATE = "hostDown";
      public const string INIT_ERROR_STATE = "initializationError";
      public const string UNINIT_ERROR_STATE = "uninitializationError";
      public const string AGENT_UNREACHABE_STATE = "fdmUnreachable";

      private static EnumList _states;

      public static EnumList States
      {
         get
         {
            if (_states == null)
            {
               _states = new EnumList(typeof(Vmomi.Cluster.DasFdmAvailabilityState));
            }
            return _states;
         }
      }
   }
}
