namespace VmomiSupport {
   /// <summary>
   /// The vApp node's solution owner, for the views that ask nodes for it.
   /// </summary>
   public interface VirtualAppNode3 {
      Vmomi.Ext.ManagedByInfo ManagedBy { get; }
   }
}
