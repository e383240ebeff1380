namespace VmomiSupport {
   /// <summary>
   /// Told the inventory node that changed.
   /// </summary>
   public delegate void InventoryNodeChangeHandler(InventoryTreeNode node);
}
