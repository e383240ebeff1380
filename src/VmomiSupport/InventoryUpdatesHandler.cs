namespace VmomiSupport {
   /// <summary>
   /// Told the nodes that one batch of updates changed or added, and those it removed.
   /// </summary>
   public delegate void InventoryUpdatesHandler(InventoryData inventory, InventoryTreeNode[] changedNodes,
      InventoryTreeNode[] removedNodes);
}
