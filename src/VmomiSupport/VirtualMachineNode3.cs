namespace VmomiSupport {
   /// <summary>
   /// The virtual machine node's solution owner, for the views that ask nodes for it.
   /// </summary>
   public interface VirtualMachineNode3 {
      Vmomi.Ext.ManagedByInfo ManagedBy { get; }
   }
}
