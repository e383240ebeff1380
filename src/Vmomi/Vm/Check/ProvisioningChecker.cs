// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Check {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProvisioningChecker : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so only this assembly or subclasses can construct a checker.
      /// </summary>
      protected internal ProvisioningChecker() {
      }
      /// <summary>
      /// Builds a five slot array in parameter order, sends it with the CheckMigrate metadata
      /// through InvokeMethod and casts the result to Task; state is a nullable PowerState, so
      /// leaving it out boxes to a null entry rather than a default state.
      /// </summary>
      public global::Vmomi.Task CheckMigrate(global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine.PowerState? state, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType) {
         object[] args = new object[] {vm, host, pool, state, testType};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker.CheckMigrate, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Uses the same five slot array as the synchronous CheckMigrate; only the handler h is
      /// added, and the MethodInvocation from InvokeMethod is returned instead of a Task.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckMigrate(global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine.PowerState? state, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, host, pool, state, testType};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker.CheckMigrate, args);
      }
      /// <summary>
      /// Folder, name and spec carry no OptionalAttribute, unlike testType, so they are the
      /// required inputs here; the array order vm, folder, name, spec, testType matches the
      /// parameter list.
      /// </summary>
      public global::Vmomi.Task CheckClone(global::Vmomi.VirtualMachine vm, global::Vmomi.Folder folder, string name, global::Vmomi.Vm.CloneSpec spec, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType) {
         object[] args = new object[] {vm, folder, name, spec, testType};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker.CheckClone, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Mirrors CheckClone with the handler h passed to InvokeMethod ahead of the metadata and
      /// arguments.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckClone(global::Vmomi.VirtualMachine vm, global::Vmomi.Folder folder, string name, global::Vmomi.Vm.CloneSpec spec, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, folder, name, spec, testType};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker.CheckClone, args);
      }
      /// <summary>
      /// Takes only three arguments, with the destination described by spec rather than separate
      /// host and pool parameters as in CheckMigrate; testType may be null.
      /// </summary>
      public global::Vmomi.Task CheckRelocate(global::Vmomi.VirtualMachine vm, global::Vmomi.Vm.RelocateSpec spec, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType) {
         object[] args = new object[] {vm, spec, testType};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker.CheckRelocate, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Async form of CheckRelocate; its three slot array keeps the same order as the synchronous
      /// one.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckRelocate(global::Vmomi.VirtualMachine vm, global::Vmomi.Vm.RelocateSpec spec, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray testType, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, spec, testType};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker.CheckRelocate, args);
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
      /// <summary>
      /// Copies the collection with Enumerable.ToArray before the base constructor sees it;
      /// elements are not type checked until the indexer casts them.
      /// </summary>
      public ProvisioningCheckerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ProvisioningCheckerArray(global::Vmomi.Vm.Check.ProvisioningChecker[] rhs) {
         return new ProvisioningCheckerArray(rhs);
      }
      public new global::Vmomi.Vm.Check.ProvisioningChecker this[int index] {
         get { return (global::Vmomi.Vm.Check.ProvisioningChecker)GetElement(index); }
      }
      /// <summary>
      /// The (object) casts pick the base Append, Insert and Remove; dropping them would make each
      /// typed method call itself.
      /// </summary>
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
