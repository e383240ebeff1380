// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client proxy for deleting, moving and copying virtual disks. Each operation has a blocking
   /// overload that casts InvokeMethod's result to Task, and an overload taking a
   /// MethodInvocationReturnHandler that returns the MethodInvocation uncast.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDiskManager : global::QuabeVia.ManagedObject {
      protected internal VirtualDiskManager() {
      }
      /// <summary>
      /// name is required and datacenter optional; a null datacenter is packed as a null element,
      /// so args always holds two entries.
      /// </summary>
      public global::Vmomi.Task DeleteVirtualDisk(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter) {
         object[] args = new object[] {name, datacenter};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager.DeleteVirtualDisk, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DeleteVirtualDisk(string name, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter datacenter, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, datacenter};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager.DeleteVirtualDisk, args);
      }
      /// <summary>
      /// Five arguments in fixed order: sourceName, sourceDatacenter, destName, destDatacenter,
      /// force. Boxing a null bool? yields a null reference, so force: null puts null at args[4],
      /// while force: true puts a boxed true there.
      /// </summary>
      public global::Vmomi.Task MoveVirtualDisk(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force) {
         object[] args = new object[] {sourceName, sourceDatacenter, destName, destDatacenter, force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager.MoveVirtualDisk, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Must pack the same five values in the same order as the blocking MoveVirtualDisk; h goes
      /// to InvokeMethod as its own argument, not inside args.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MoveVirtualDisk(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {sourceName, sourceDatacenter, destName, destDatacenter, force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager.MoveVirtualDisk, args);
      }
      /// <summary>
      /// Same parameter list as MoveVirtualDisk with only the descriptor differing, so pointing
      /// this at the Move descriptor would still compile and run a move instead of a copy.
      /// </summary>
      public global::Vmomi.Task CopyVirtualDisk(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force) {
         object[] args = new object[] {sourceName, sourceDatacenter, destName, destDatacenter, force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager.CopyVirtualDisk, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CopyVirtualDisk(string sourceName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter sourceDatacenter, string destName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Datacenter destDatacenter, [global::QuabeVia.OptionalAttribute()]bool? force, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Same five-element array as the blocking overload; a null sourceDatacenter or
         // destDatacenter is packed as null in its slot.
         object[] args = new object[] {sourceName, sourceDatacenter, destName, destDatacenter, force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualDiskManager.CopyVirtualDisk, args);
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for VirtualDiskManager elements; its indexer is
   /// read-only and hides the base indexer with new.
   /// </summary>
   [System.Serializable]
   public class VirtualDiskManagerArray : global::QuabeVia.ManagedObjectArray {
      public VirtualDiskManagerArray() {
      }
      public VirtualDiskManagerArray(int capacity) : base(capacity) {
      }
      public VirtualDiskManagerArray(global::Vmomi.VirtualDiskManager[] c) : base(c) {
      }
      /// <summary>
      /// ToArray takes a copy, so later edits to c do not reach this array. Elements that are not
      /// VirtualDiskManager are accepted here but make the indexer's cast throw
      /// InvalidCastException.
      /// </summary>
      public VirtualDiskManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator VirtualDiskManagerArray(global::Vmomi.VirtualDiskManager[] rhs) {
         return new VirtualDiskManagerArray(rhs);
      }
      public new global::Vmomi.VirtualDiskManager this[int index] {
         get { return (global::Vmomi.VirtualDiskManager)GetElement(index); }
      }
      public void Append(global::Vmomi.VirtualDiskManager item) {
         // Casting to object routes the call to the base Append(object); without the cast it would
         // bind to this method again and never return.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VirtualDiskManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VirtualDiskManager item) {
         Remove((object)item);
      }
   }
}
