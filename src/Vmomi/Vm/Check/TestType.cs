// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Check {
   /// <summary>
   /// Members take implicit values from their order, sourceTests as 0 through Placement as 17.
   /// Inserting or reordering a member changes the number of every member after it.
   /// </summary>
   public enum TestType {
      sourceTests,
      hostTests,
      resourcePoolTests,
      datastoreTests,
      sourceTest,
      migrateTest,
      cloneTest,
      provisioning,
      parameterTest,
      vmcreateclone,
      vmddpreclone,
      vmvmotionmigrate,
      VirtualMachine,
      DVPortgroup,
      MaxMemoryLimit,
      HostsPoweredOn,
      CPU,
      Placement,
   }
   /// <summary>
   /// TestTypeArray stores each TestType boxed as an object through the untyped base members.
   /// </summary>
   [System.Serializable]
   public class TestTypeArray : global::QuabeVia.ArrayObject {
      public TestTypeArray() {
      }
      public TestTypeArray(int capacity) : base(capacity) {
      }
      public TestTypeArray(global::Vmomi.Vm.Check.TestType[] c) : base(c) {
      }
      public static implicit operator TestTypeArray(global::Vmomi.Vm.Check.TestType[] rhs) {
         return new TestTypeArray(rhs);
      }
      /// <summary>
      /// The getter unboxes the stored element back to TestType, and the cast throws if an element
      /// of another type was stored.
      /// </summary>
      public new global::Vmomi.Vm.Check.TestType this[int index] {
         get { return (global::Vmomi.Vm.Check.TestType)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Check.TestType item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Check.TestType val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Check.TestType item) {
         Remove((object)item);
      }
   }
}
