// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   public enum DasFdmAvailabilityState {
      uninitialized,
      election,
      master,
      connectedToMaster,
      networkPartitionedFromMaster,
      networkIsolated,
      hostDown,
      initializationError,
      uninitializationError,
      fdmUnreachable,
   }
}
