// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Check {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CompatibilityChecker : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so outside this assembly only subclasses can create
      /// a checker.
      /// </summary>
      protected internal CompatibilityChecker() {
      }
      /// <summary>
      /// Packs the four arguments in parameter order and hands them with the CheckCompatibility
      /// method metadata to InvokeMethod, then casts the returned object to Task; the optional
      /// parameters are not C# defaults, so callers pass null to leave them out and the null still
      /// holds its slot.
      /// </summary>
      public global::Vmomi.Task CheckCompatibility(global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType) {
         object[] args = new object[] {vm, host, pool, testType};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker.CheckCompatibility, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Same argument array, but InvokeMethod receives the handler h and the MethodInvocation it
      /// returns is passed back instead of a Task.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckCompatibility(global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, host, pool, testType};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker.CheckCompatibility, args);
      }
   }
   [System.Serializable]
   public class CompatibilityCheckerArray : global::QuabeVia.ManagedObjectArray {
      public CompatibilityCheckerArray() {
      }
      public CompatibilityCheckerArray(int capacity) : base(capacity) {
      }
      public CompatibilityCheckerArray(global::Vmomi.Vm.Check.CompatibilityChecker[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray before handing it to the base; element types
      /// are not checked here, so a non-checker element fails only later in the indexer's cast.
      /// </summary>
      public CompatibilityCheckerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator CompatibilityCheckerArray(global::Vmomi.Vm.Check.CompatibilityChecker[] rhs) {
         return new CompatibilityCheckerArray(rhs);
      }
      public new global::Vmomi.Vm.Check.CompatibilityChecker this[int index] {
         get { return (global::Vmomi.Vm.Check.CompatibilityChecker)GetElement(index); }
      }
      /// <summary>
      /// The (object) casts route to the base overloads; without them these typed methods would
      /// call themselves.
      /// </summary>
      public void Append(global::Vmomi.Vm.Check.CompatibilityChecker item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Check.CompatibilityChecker val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Check.CompatibilityChecker item) {
         Remove((object)item);
      }
   }
}
