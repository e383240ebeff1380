namespace VmomiSupport.Inventory {
   /// <summary>
   /// Loaded: the topology holds the whole inventory for the first time.
   /// </summary>
   public enum TopologyEventType {
      Loaded,
   }
}
