namespace VmomiSupport {
   /// <summary>
   /// The switch node's figures, for the views that ask nodes for them.
   /// </summary>
   public interface DVSNode2 {
      string Uuid { get; }
      int NumPorts { get; }
   }
}
