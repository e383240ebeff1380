namespace VmomiSupport.Inventory {
   /// <summary>
   /// Told of a change of the topology's state, such as its loading.
   /// </summary>
   public delegate void TopologyEventHandler(Topology topology, TopologyEventArgs e);
}
