namespace VmomiSupport {
   /// <summary>
   /// The port group node's figures, for the views that ask nodes for them.
   /// </summary>
   public interface DVPortgroupNode2 {
      string Key { get; }
      string Name { get; }
      int NumPorts { get; }
   }
}
