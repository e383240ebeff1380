namespace VmomiSupport.Inventory {
   /// <summary>
   /// Told which entities a batch of updates added, changed or removed.
   /// </summary>
   public delegate void TopologyChangeListener(TopologyChangeEventArgs args);
}
