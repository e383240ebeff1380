// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Check {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProvisioningChecker : global::QuabeVia.ManagedObject {
      protected internal ProvisioningChecker() {
      }
   }
   [System.Serializable]
   public class ProvisioningCheckerArray : global::QuabeVia.ManagedObjectArray {
      public ProvisioningCheckerArray() {
      }
      public ProvisioningCheckerArray(int capacity) : base(capacity) {
      }
      public ProvisioningCheckerArray(global::Vmomi.Vm.Check.ProvisioningChecker[] c) : base(c) {
      }
      public static implicit operator ProvisioningCheckerArray(global::Vmomi.Vm.Check.ProvisioningChecker[] rhs) {
         return new ProvisioningCheckerArray(rhs);
      }
      public new global::Vmomi.Vm.Check.ProvisioningChecker this[int index] {
         get { return (global::Vmomi.Vm.Check.ProvisioningChecker)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Check.ProvisioningChecker item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Check.ProvisioningChecker val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Check.ProvisioningChecker item) {
         Remove((object)item);
      }
   }
}
