namespace VmomiSupport.Inventory {
   /// <summary>
   /// Whether the topology is built, and the event that tells when it is.
   /// </summary>
   public interface Topology2 {
      bool Constructed { get; }
      event TopologyEventHandler TopologyEvent;
   }
}
