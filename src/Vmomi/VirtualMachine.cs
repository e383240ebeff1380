// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client proxy for a virtual machine, deriving from ManagedEntity. Operations pack their
   /// parameters into an object array in declaration order and call InvokeMethod with a descriptor
   /// from MetaTypes. Property reads call InvokePropertyGet with a member of PropertyPath. Every
   /// member comes in two forms: a blocking one that casts the result, and one taking a return
   /// handler that returns the invocation object uncast. Nested types hold the enums and the
   /// MksTicket data object that these members use.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualMachine : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Static, so the path object is reachable without an instance. It returns the same MetaTypes
      /// PropertyPath whose members, such as Capability and Config, the Get accessors below pass to
      /// InvokePropertyGet.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath; }
      }
      /// <summary>
      /// Protected internal: outside this assembly only derived classes can construct a
      /// VirtualMachine directly.
      /// </summary>
      protected internal VirtualMachine() {
      }
      /// <summary>
      /// Takes no arguments and casts the result to the nested MksTicket type; a null result stays
      /// null, and any other type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.VirtualMachine.MksTicket AcquireMksTicket() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.AcquireMksTicket, args);
         return (global::Vmomi.VirtualMachine.MksTicket)rv;
      }
      /// <summary>
      /// Returns the MethodInvocation itself rather than a ticket; the handler h is passed to
      /// InvokeMethod beside the empty argument array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AcquireMksTicket(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.AcquireMksTicket, args);
      }
      /// <summary>
      /// folder, name and spec carry no OptionalAttribute, unlike many parameters in this class;
      /// they are packed in that order.
      /// </summary>
      public global::Vmomi.Task Clone(global::Vmomi.Folder folder, string name, global::Vmomi.Vm.CloneSpec spec) {
         object[] args = new object[] {folder, name, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Same three arguments, in the same order, as the blocking Clone; changing one overload
      /// without the other would send different arrays for the same descriptor.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Clone(global::Vmomi.Folder folder, string name, global::Vmomi.Vm.CloneSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {folder, name, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone, args);
      }
      /// <summary>
      /// Parameterless operation whose result is cast to Task, the same pattern as PowerOff, Reset,
      /// Suspend and the recording calls.
      /// </summary>
      public global::Vmomi.Task ConsolidateDisks() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ConsolidateDisks, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConsolidateDisks(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ConsolidateDisks, args);
      }
      /// <summary>
      /// host is marked optional, but C# still requires an argument: CreateSecondary(null) packs a
      /// single null element.
      /// </summary>
      public global::Vmomi.Task CreateSecondary([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSecondary, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateSecondary([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSecondary, args);
      }
      /// <summary>
      /// description is optional and may be null, but memory and quiesce are plain bool, so they
      /// are always boxed values. CreateSnapshot("s1", null, true, false) packs {"s1", null, true,
      /// false}.
      /// </summary>
      public global::Vmomi.Task CreateSnapshot(string name, [global::QuabeVia.OptionalAttribute()]string description, bool memory, bool quiesce) {
         object[] args = new object[] {name, description, memory, quiesce};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSnapshot, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Same four values in the same order as the blocking CreateSnapshot; memory and quiesce
      /// still box as bool, and h is passed outside the array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateSnapshot(string name, [global::QuabeVia.OptionalAttribute()]string description, bool memory, bool quiesce, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, description, memory, quiesce};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSnapshot, args);
      }
      /// <summary>
      /// spec is the single argument, packed alone, with no OptionalAttribute; the result is cast
      /// to Task.
      /// </summary>
      public global::Vmomi.Task Customize(global::Vmomi.Vm.Customization.Specification spec) {
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Customize, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Customize(global::Vmomi.Vm.Customization.Specification spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Customize, args);
      }
      /// <summary>
      /// vm carries no OptionalAttribute here, while TerminateFaultTolerantVM marks its vm
      /// parameter optional.
      /// </summary>
      public global::Vmomi.Task DisableSecondary(global::Vmomi.VirtualMachine vm) {
         object[] args = new object[] {vm};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.DisableSecondary, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DisableSecondary(global::Vmomi.VirtualMachine vm, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.DisableSecondary, args);
      }
      /// <summary>
      /// vm is required and host optional; a null host is packed as args[1] == null, and vm always
      /// stays at args[0].
      /// </summary>
      public global::Vmomi.Task EnableSecondary(global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {vm, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.EnableSecondary, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnableSecondary(global::Vmomi.VirtualMachine vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.EnableSecondary, args);
      }
      /// <summary>
      /// Unlike most operations here, the result is cast to HttpNfcLease rather than Task, so a
      /// result of another type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.HttpNfcLease ExportVm() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ExportVm, args);
         return (global::Vmomi.HttpNfcLease)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExportVm(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ExportVm, args);
      }
      /// <summary>
      /// Returns the result cast to string; a null result gives null, and a non-string result
      /// throws InvalidCastException.
      /// </summary>
      public string ExtractOvfEnvironment() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ExtractOvfEnvironment, args);
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExtractOvfEnvironment(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ExtractOvfEnvironment, args);
      }
      /// <summary>
      /// Packs the single vm argument; same shape as DisableSecondary, but with its own descriptor.
      /// </summary>
      public global::Vmomi.Task MakePrimary(global::Vmomi.VirtualMachine vm) {
         object[] args = new object[] {vm};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MakePrimary, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MakePrimary(global::Vmomi.VirtualMachine vm, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MakePrimary, args);
      }
      /// <summary>
      /// The blocking form returns void and discards whatever InvokeMethod returns; the handler
      /// overload still returns a MethodInvocation.
      /// </summary>
      public void MarkAsTemplate() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsTemplate, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MarkAsTemplate(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsTemplate, args);
      }
      /// <summary>
      /// pool is required and host optional, packed as {pool, host}; the result is discarded, as in
      /// MarkAsTemplate.
      /// </summary>
      public void MarkAsVirtualMachine(global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {pool, host};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsVirtualMachine, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MarkAsVirtualMachine(global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pool, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsVirtualMachine, args);
      }
      /// <summary>
      /// priority is a non-nullable MovePriority and is always packed as a boxed enum value, while
      /// state is PowerState? and packs as null when absent. Migrate(null, null,
      /// MovePriority.defaultPriority, null) packs {null, null, defaultPriority, null}.
      /// </summary>
      public global::Vmomi.Task Migrate([global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::Vmomi.VirtualMachine.MovePriority priority, [global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine.PowerState? state) {
         object[] args = new object[] {pool, host, priority, state};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Argument order must match the blocking Migrate: pool, host, priority, state.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Migrate([global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::Vmomi.VirtualMachine.MovePriority priority, [global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine.PowerState? state, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pool, host, priority, state};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate, args);
      }
      /// <summary>
      /// Void operation with no arguments; UnmountToolsInstaller has the same shape with its own
      /// descriptor.
      /// </summary>
      public void MountToolsInstaller() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MountToolsInstaller, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MountToolsInstaller(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MountToolsInstaller, args);
      }
      /// <summary>
      /// No arguments; the result is cast to Task.
      /// </summary>
      public global::Vmomi.Task PowerOff() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PowerOff(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff, args);
      }
      /// <summary>
      /// host is optional; PowerOn(null) packs a one-element array holding null.
      /// </summary>
      public global::Vmomi.Task PowerOn([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PowerOn([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn, args);
      }
      /// <summary>
      /// The result is cast to QuabeVia.StringArray, not to string[]; a result of any other type
      /// throws InvalidCastException.
      /// </summary>
      public global::QuabeVia.StringArray QueryUnownedFiles() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.QueryUnownedFiles, args);
         return (global::QuabeVia.StringArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryUnownedFiles(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.QueryUnownedFiles, args);
      }
      /// <summary>
      /// RebootGuest returns void, whereas Reset returns a Task; both take no arguments.
      /// </summary>
      public void RebootGuest() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RebootGuest(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest, args);
      }
      /// <summary>
      /// spec is the only argument and carries no OptionalAttribute; the result is cast to Task.
      /// </summary>
      public global::Vmomi.Task Reconfigure(global::Vmomi.Vm.ConfigSpec spec) {
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconfigure(global::Vmomi.Vm.ConfigSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, args);
      }
      /// <summary>
      /// Void and parameterless, like RebootGuest; the InvokeMethod result is dropped.
      /// </summary>
      public void RefreshStorageInfo() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RefreshStorageInfo, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RefreshStorageInfo(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RefreshStorageInfo, args);
      }
      /// <summary>
      /// Here priority is MovePriority? and optional, unlike Migrate where it is required; a null
      /// priority packs as null at args[1].
      /// </summary>
      public global::Vmomi.Task Relocate(global::Vmomi.Vm.RelocateSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine.MovePriority? priority) {
         object[] args = new object[] {spec, priority};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Relocate, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Relocate(global::Vmomi.Vm.RelocateSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine.MovePriority? priority, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, priority};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Relocate, args);
      }
      /// <summary>
      /// Parameterless; the result is cast to Task.
      /// </summary>
      public global::Vmomi.Task Reset() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reset(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset, args);
      }
      /// <summary>
      /// Both parameters are optional. suppressPowerOn is bool?, so null packs as a null reference,
      /// while true or false pack as a boxed value.
      /// </summary>
      public global::Vmomi.Task RevertToCurrentSnapshot([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]bool? suppressPowerOn) {
         object[] args = new object[] {host, suppressPowerOn};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RevertToCurrentSnapshot, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RevertToCurrentSnapshot([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]bool? suppressPowerOn, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, suppressPowerOn};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RevertToCurrentSnapshot, args);
      }
      /// <summary>
      /// width and height are boxed as int and passed unchanged. This method applies no range
      /// check, so 0 or negative values reach InvokeMethod as given.
      /// </summary>
      public void SetScreenResolution(int width, int height) {
         object[] args = new object[] {width, height};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.SetScreenResolution, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetScreenResolution(int width, int height, global::QuabeVia.MethodInvocationReturnHandler h) {
         // Packs the same two boxed ints as the blocking overload, width first.
         object[] args = new object[] {width, height};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.SetScreenResolution, args);
      }
      /// <summary>
      /// Void, parameterless guest operation; ShutdownGuest, StandbyGuest and RebootGuest differ
      /// only in descriptor.
      /// </summary>
      public void ShutdownGuest() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ShutdownGuest(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest, args);
      }
      public void StandbyGuest() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StandbyGuest, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation StandbyGuest(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StandbyGuest, args);
      }
      /// <summary>
      /// name is required and description optional; StartRecording("r1", null) packs {"r1", null}.
      /// </summary>
      public global::Vmomi.Task StartRecording(string name, [global::QuabeVia.OptionalAttribute()]string description) {
         object[] args = new object[] {name, description};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StartRecording, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation StartRecording(string name, [global::QuabeVia.OptionalAttribute()]string description, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, description};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StartRecording, args);
      }
      /// <summary>
      /// replaySnapshot is a Vm.Snapshot object, a different type from the Vm.SnapshotInfo returned
      /// by GetSnapshot.
      /// </summary>
      public global::Vmomi.Task StartReplaying(global::Vmomi.Vm.Snapshot replaySnapshot) {
         object[] args = new object[] {replaySnapshot};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StartReplaying, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation StartReplaying(global::Vmomi.Vm.Snapshot replaySnapshot, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {replaySnapshot};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StartReplaying, args);
      }
      /// <summary>
      /// No arguments; StopRecording and StopReplaying share this shape, and each casts its result
      /// to Task.
      /// </summary>
      public global::Vmomi.Task StopRecording() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StopRecording, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation StopRecording(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StopRecording, args);
      }
      public global::Vmomi.Task StopReplaying() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StopReplaying, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation StopReplaying(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StopReplaying, args);
      }
      /// <summary>
      /// Parameterless; the result is cast to Task.
      /// </summary>
      public global::Vmomi.Task Suspend() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Suspend(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend, args);
      }
      /// <summary>
      /// vm is optional here, unlike DisableSecondary and MakePrimary;
      /// TerminateFaultTolerantVM(null) packs one null element.
      /// </summary>
      public global::Vmomi.Task TerminateFaultTolerantVM([global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine vm) {
         object[] args = new object[] {vm};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TerminateFaultTolerantVM, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation TerminateFaultTolerantVM([global::QuabeVia.OptionalAttribute()]global::Vmomi.VirtualMachine vm, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TerminateFaultTolerantVM, args);
      }
      /// <summary>
      /// No arguments; the result is cast to Task.
      /// </summary>
      public global::Vmomi.Task TurnOffFaultTolerance() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TurnOffFaultTolerance, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation TurnOffFaultTolerance(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TurnOffFaultTolerance, args);
      }
      /// <summary>
      /// Void and parameterless, the same shape as MountToolsInstaller.
      /// </summary>
      public void UnmountToolsInstaller() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.UnmountToolsInstaller, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnmountToolsInstaller(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.UnmountToolsInstaller, args);
      }
      /// <summary>
      /// Void with no arguments; nothing is returned to the caller.
      /// </summary>
      public void Unregister() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Unregister, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Unregister(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Unregister, args);
      }
      /// <summary>
      /// installerOptions is optional; a null string is packed as null and an empty string as the
      /// empty string, so the two stay distinct in args.
      /// </summary>
      public global::Vmomi.Task UpgradeTools([global::QuabeVia.OptionalAttribute()]string installerOptions) {
         object[] args = new object[] {installerOptions};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.UpgradeTools, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpgradeTools([global::QuabeVia.OptionalAttribute()]string installerOptions, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {installerOptions};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.UpgradeTools, args);
      }
      /// <summary>
      /// version is an optional string; null packs as a null element, so args.Length is always 1.
      /// </summary>
      public global::Vmomi.Task UpgradeVirtualHardware([global::QuabeVia.OptionalAttribute()]string version) {
         object[] args = new object[] {version};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.UpgradeVirtualHardware, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpgradeVirtualHardware([global::QuabeVia.OptionalAttribute()]string version, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {version};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.UpgradeVirtualHardware, args);
      }
      /// <summary>
      /// Each property accessor reads one property through InvokePropertyGet with the matching
      /// PropertyPath member, then casts. The string in PropertyAccessorAttribute names the same
      /// property in lower camel case, for example "capability" for PropertyPath.Capability.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      public global::Vmomi.Vm.Capability GetCapability() {
         // InvokePropertyGet receives the path member, not the attribute's string, so the two
         // spellings of the property must be changed together.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Capability);
         return (global::Vmomi.Vm.Capability)rv;
      }
      /// <summary>
      /// The handler form takes a PropertyInvocationReturnHandler and returns a PropertyInvocation,
      /// not the Method types used by operations.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapability(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Capability);
      }
      /// <summary>
      /// Cast to Vm.ConfigInfo; a null property value stays null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.Vm.ConfigInfo GetConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config);
         return (global::Vmomi.Vm.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config);
      }
      /// <summary>
      /// Returns the typed DatastoreArray wrapper rather than a plain array.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Datastore);
      }
      [global::QuabeVia.PropertyAccessorAttribute("environmentBrowser")]
      public global::Vmomi.EnvironmentBrowser GetEnvironmentBrowser() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.EnvironmentBrowser);
         return (global::Vmomi.EnvironmentBrowser)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("environmentBrowser")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEnvironmentBrowser(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.EnvironmentBrowser);
      }
      [global::QuabeVia.PropertyAccessorAttribute("guest")]
      public global::Vmomi.Vm.GuestInfo GetGuest() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest);
         return (global::Vmomi.Vm.GuestInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("guest")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetGuest(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest);
      }
      /// <summary>
      /// Returns NetworkArray, the typed collection, in the same pattern as GetDatastore.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      public global::Vmomi.NetworkArray GetNetwork() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network);
         return (global::Vmomi.NetworkArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetwork(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network);
      }
      /// <summary>
      /// Casts only to the base ManagedEntity; callers that need a more specific type must cast
      /// again.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("parentVApp")]
      public global::Vmomi.ManagedEntity GetParentVApp() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ParentVApp);
         return (global::Vmomi.ManagedEntity)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("parentVApp")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetParentVApp(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ParentVApp);
      }
      /// <summary>
      /// Returns ResourceConfigSpec, the same type as VirtualAppImportSpec.ResourcePoolSpec.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("resourceConfig")]
      public global::Vmomi.ResourceConfigSpec GetResourceConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig);
         return (global::Vmomi.ResourceConfigSpec)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("resourceConfig")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetResourceConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig);
      }
      [global::QuabeVia.PropertyAccessorAttribute("resourcePool")]
      public global::Vmomi.ResourcePool GetResourcePool() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourcePool);
         return (global::Vmomi.ResourcePool)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("resourcePool")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetResourcePool(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourcePool);
      }
      [global::QuabeVia.PropertyAccessorAttribute("runtime")]
      public global::Vmomi.Vm.RuntimeInfo GetRuntime() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime);
         return (global::Vmomi.Vm.RuntimeInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("runtime")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRuntime(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime);
      }
      /// <summary>
      /// Returns Vm.SnapshotInfo, distinct from the Vm.Snapshot that StartReplaying takes.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("snapshot")]
      public global::Vmomi.Vm.SnapshotInfo GetSnapshot() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Snapshot);
         return (global::Vmomi.Vm.SnapshotInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("snapshot")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSnapshot(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Snapshot);
      }
      [global::QuabeVia.PropertyAccessorAttribute("storage")]
      public global::Vmomi.Vm.StorageInfo GetStorage() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Storage);
         return (global::Vmomi.Vm.StorageInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("storage")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetStorage(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Storage);
      }
      /// <summary>
      /// Cast to Vm.Summary. Like every accessor here, it calls InvokePropertyGet on each use, and
      /// this class keeps no copy.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.Vm.Summary GetSummary() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary);
         return (global::Vmomi.Vm.Summary)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary);
      }
      /// <summary>
      /// Answer sits after the property accessors but follows the operation pattern: both strings
      /// are required, packed as {questionId, answerChoice}, and the blocking form returns void.
      /// </summary>
      public void Answer(string questionId, string answerChoice) {
         object[] args = new object[] {questionId, answerChoice};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Answer, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Answer(string questionId, string answerChoice, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {questionId, answerChoice};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Answer, args);
      }
      /// <summary>
      /// consolidate is bool? and optional: RemoveAllSnapshots(null) packs {null}, while
      /// RemoveAllSnapshots(false) packs a boxed false.
      /// </summary>
      public global::Vmomi.Task RemoveAllSnapshots([global::QuabeVia.OptionalAttribute()]bool? consolidate) {
         object[] args = new object[] {consolidate};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RemoveAllSnapshots, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveAllSnapshots([global::QuabeVia.OptionalAttribute()]bool? consolidate, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {consolidate};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RemoveAllSnapshots, args);
      }
      /// <summary>
      /// Values follow declaration order from 0, so connected is 0 and invalid is 4.
      /// default(ConnectionState) is connected, and reordering the members changes any value stored
      /// as an integer.
      /// </summary>
      public enum ConnectionState {
         connected,
         disconnected,
         orphaned,
         inaccessible,
         invalid,
      }
      /// <summary>
      /// notConfigured is 0 and the default value, and running is 5.
      /// </summary>
      public enum FaultToleranceState {
         notConfigured,
         disabled,
         enabled,
         needSecondary,
         starting,
         running,
      }
      /// <summary>
      /// Data object returned by AcquireMksTicket. cfgFile and ticket start as empty strings and
      /// lack OptionalAttribute, while host, port and sslThumbprint are optional and start null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MksTicket : global::Vmomi.DynamicData {
         /// <summary>
         /// Hides the base NewInstance; DataObject.New creates the object from the type, and the
         /// cast returns it as MksTicket.
         /// </summary>
         public static new global::Vmomi.VirtualMachine.MksTicket NewInstance() {
            return (global::Vmomi.VirtualMachine.MksTicket)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VirtualMachine.MksTicket));
         }
         protected string mCfgFile = "";
         protected string mHost;
         /// <summary>
         /// int?, so an absent port is null, distinct from a port of 0.
         /// </summary>
         protected int? mPort;
         protected string mSslThumbprint;
         protected string mTicket = "";
         [global::QuabeVia.FilteredAsAttribute("cfgFile")]
         public string CfgFile {
            get { return this.mCfgFile; }
            set { this.mCfgFile = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("host")]
         [global::QuabeVia.OptionalAttribute()]
         public string Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("port")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Port {
            get { return this.mPort; }
            set { this.mPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sslThumbprint")]
         [global::QuabeVia.OptionalAttribute()]
         public string SslThumbprint {
            get { return this.mSslThumbprint; }
            set { this.mSslThumbprint = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ticket")]
         public string Ticket {
            get { return this.mTicket; }
            set { this.mTicket = value; }
         }
      }
      /// <summary>
      /// Values follow declaration order: lowPriority 0, highPriority 1, defaultPriority 2. So
      /// default(MovePriority), such as an unset field, is lowPriority rather than defaultPriority.
      /// </summary>
      public enum MovePriority {
         lowPriority,
         highPriority,
         defaultPriority,
      }
      /// <summary>
      /// poweredOff is 0 and therefore the default; Migrate takes this type as PowerState?, where
      /// null is packed as null.
      /// </summary>
      public enum PowerState {
         poweredOff,
         poweredOn,
         suspended,
      }
      /// <summary>
      /// recording is 0 and the default value, not none, which is 3.
      /// </summary>
      public enum RecordReplayState {
         recording,
         replaying,
         inactive,
         none,
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for VirtualMachine elements, built like ViewArray.
   /// </summary>
   [System.Serializable]
   public class VirtualMachineArray : global::QuabeVia.ManagedObjectArray {
      public VirtualMachineArray() {
      }
      public VirtualMachineArray(int capacity) : base(capacity) {
      }
      public VirtualMachineArray(global::Vmomi.VirtualMachine[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies c, so later changes to c are not reflected. Elements typed ManagedObject
      /// that are not VirtualMachine are accepted here but make the indexer's cast throw
      /// InvalidCastException.
      /// </summary>
      public VirtualMachineArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a VirtualMachine[] be passed wherever a VirtualMachineArray is expected, through the
      /// array constructor.
      /// </summary>
      public static implicit operator VirtualMachineArray(global::Vmomi.VirtualMachine[] rhs) {
         return new VirtualMachineArray(rhs);
      }
      /// <summary>
      /// new hides the base indexer with a read-only typed one; index handling is left to
      /// GetElement.
      /// </summary>
      public new global::Vmomi.VirtualMachine this[int index] {
         get { return (global::Vmomi.VirtualMachine)GetElement(index); }
      }
      public void Append(global::Vmomi.VirtualMachine item) {
         // The object cast binds to the base Append(object); without it the call would resolve to
         // this method and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VirtualMachine val) {
         // Same object cast as in Append, so Insert and Remove reach the untyped base members
         // instead of themselves.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VirtualMachine item) {
         Remove((object)item);
      }
   }
}
