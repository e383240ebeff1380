namespace VmomiSupport.Inventory {
   /// <summary>
   /// How entities counted under another must lie below it: Direct, its children; Indirect and
   /// Recursive, anywhere below it; ChildOfDescendant, below one of its children; Traversal,
   /// anywhere below it or in a resource pool or on a host below it (virtual machines, whose
   /// parents are their folders).
   /// </summary>
   public enum ContainmentType {
      Direct,
      Indirect,
      Recursive,
      ChildOfDescendant,
      Traversal,
   }
}
