// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   /// <summary>
   /// A managed object type that is tagged with a version string and declares no members of its
   /// own. The constructor is protected internal, so only this assembly or a subclass can create
   /// instances.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostDistributedVirtualSwitchManager : global::QuabeVia.ManagedObject {
      protected internal HostDistributedVirtualSwitchManager() {
      }
      /// <summary>
      /// The members keep their lower camel case names as written. Their numeric values follow
      /// declaration order, from management = 0 to hbr = 6, so inserting or reordering members
      /// changes those values.
      /// </summary>
      public enum NetworkResourcePoolKey {
         management,
         faultTolerance,
         vmotion,
         virtualMachine,
         iSCSI,
         nfs,
         hbr,
      }
   }
   [System.Serializable]
   public class HostDistributedVirtualSwitchManagerArray : global::QuabeVia.ManagedObjectArray {
      public HostDistributedVirtualSwitchManagerArray() {
      }
      public HostDistributedVirtualSwitchManagerArray(int capacity) : base(capacity) {
      }
      public HostDistributedVirtualSwitchManagerArray(global::Vmomi.Dvs.HostDistributedVirtualSwitchManager[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied into a new array with ToArray. Its elements are only
      /// ManagedObject and are not type checked here.
      /// </summary>
      public HostDistributedVirtualSwitchManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator HostDistributedVirtualSwitchManagerArray(global::Vmomi.Dvs.HostDistributedVirtualSwitchManager[] rhs) {
         return new HostDistributedVirtualSwitchManagerArray(rhs);
      }
      public new global::Vmomi.Dvs.HostDistributedVirtualSwitchManager this[int index] {
         get { return (global::Vmomi.Dvs.HostDistributedVirtualSwitchManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.HostDistributedVirtualSwitchManager item) {
         // The cast to object makes the compiler pick the base Append(object) rather than this
         // overload, which would otherwise call itself without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.HostDistributedVirtualSwitchManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.HostDistributedVirtualSwitchManager item) {
         Remove((object)item);
      }
   }
}
