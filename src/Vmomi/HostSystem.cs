// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostSystem : global::Vmomi.ManagedEntity {
      /// <summary>
      /// PropertyPath is a static shortcut to the metatype path object. Each getter below passes
      /// one of its members, such as Capability or Config, to InvokePropertyGet to say which
      /// property to fetch.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.HostSystem PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath; }
      }
      /// <summary>
      /// The constructor is protected internal, so code outside this assembly can build a
      /// HostSystem only from a subclass.
      /// </summary>
      protected internal HostSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      public global::Vmomi.Host.Capability GetCapability() {
         // The synchronous getter returns only once InvokePropertyGet has produced a value, then
         // casts it. A null result passes through as null; an object of another type throws
         // InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Capability);
         return (global::Vmomi.Host.Capability)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapability(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Capability);
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.Host.ConfigInfo GetConfig() {
         // Config and ConfigManager are separate path members. Pointing a getter at the wrong one
         // would return an object its cast rejects.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config);
         return (global::Vmomi.Host.ConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // This follows the Capability pair: handler first, then path. Each async getter hands
         // InvokePropertyGet its arguments in the order (h, path).
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config);
      }
      [global::QuabeVia.PropertyAccessorAttribute("configManager")]
      public global::Vmomi.Host.ConfigManager GetConfigManager() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager);
         return (global::Vmomi.Host.ConfigManager)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("configManager")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfigManager(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager);
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         // This property is a collection, and the cast targets the typed DatastoreArray wrapper
         // rather than a plain .NET array.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore);
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastoreBrowser")]
      public global::Vmomi.Host.DatastoreBrowser GetDatastoreBrowser() {
         // DatastoreBrowser is cast to Vmomi.Host.DatastoreBrowser, not to a type in the Vmomi
         // namespace, and the namespace matters when reading the result.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.DatastoreBrowser);
         return (global::Vmomi.Host.DatastoreBrowser)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastoreBrowser")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastoreBrowser(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.DatastoreBrowser);
      }
      [global::QuabeVia.PropertyAccessorAttribute("hardware")]
      public global::Vmomi.Host.HardwareInfo GetHardware() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware);
         return (global::Vmomi.Host.HardwareInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("hardware")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHardware(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware);
      }
      [global::QuabeVia.PropertyAccessorAttribute("licensableResource")]
      public global::Vmomi.LicenseManager.LicensableResourceInfo GetLicensableResource() {
         // The result type lives under LicenseManager, not Host, although the value is read from
         // the host object.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.LicensableResource);
         return (global::Vmomi.LicenseManager.LicensableResourceInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("licensableResource")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetLicensableResource(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.LicensableResource);
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      public global::Vmomi.NetworkArray GetNetwork() {
         // As with GetDatastore, the cast goes to a typed wrapper, here NetworkArray.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Network);
         return (global::Vmomi.NetworkArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetwork(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Network);
      }
      [global::QuabeVia.PropertyAccessorAttribute("runtime")]
      public global::Vmomi.Host.RuntimeInfo GetRuntime() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime);
         return (global::Vmomi.Host.RuntimeInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("runtime")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRuntime(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime);
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.Host.Summary GetSummary() {
         // Summary is cast to Vmomi.Host.Summary. A mismatch between the path member and this cast
         // would only show at run time, as InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary);
         return (global::Vmomi.Host.Summary)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary);
      }
      [global::QuabeVia.PropertyAccessorAttribute("systemResources")]
      public global::Vmomi.Host.SystemResourceInfo GetSystemResources() {
         // GetSystemResources reads the same SystemResourceInfo type that UpdateSystemResources
         // further down sends.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.SystemResources);
         return (global::Vmomi.Host.SystemResourceInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("systemResources")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSystemResources(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.SystemResources);
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      public global::Vmomi.VirtualMachineArray GetVm() {
         // Vm returns a VirtualMachineArray. Like the other getters it makes one InvokePropertyGet
         // call each time it runs, with no caching in this class.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Vm);
         return (global::Vmomi.VirtualMachineArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVm(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Vm);
      }
      public global::Vmomi.Task Disconnect() {
         // A method with no parameters still passes an empty object[], never null, so InvokeMethod
         // always receives an argument array.
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Disconnect, args);
         // Disconnect returns a Task object rather than waiting for the work to end, and a null
         // result casts to null without error.
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Disconnect(global::QuabeVia.MethodInvocationReturnHandler h) {
         // The async overload builds the same empty args and returns the MethodInvocation, with
         // the outcome left to h.
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Disconnect, args);
      }
      public void DisableAdmin() {
         // DisableAdmin is a void method, so InvokeMethod's return value is dropped.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.DisableAdmin, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DisableAdmin(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.DisableAdmin, args);
      }
      public void EnableAdmin() {
         // EnableAdmin mirrors DisableAdmin, passing no arguments and dropping the result.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.EnableAdmin, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnableAdmin(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.EnableAdmin, args);
      }
      /// <summary>
      /// timeout is a required int, while evacuatePoweredOffVms is marked Optional and typed bool?
      /// so that null can be passed.
      /// </summary>
      public global::Vmomi.Task EnterMaintenanceMode(int timeout, [global::QuabeVia.OptionalAttribute()]bool? evacuatePoweredOffVms) {
         // Arguments are boxed in declared order. A null bool? boxes to a null reference, so
         // EnterMaintenanceMode(0, null) sends the array {0, null}, still two elements long.
         object[] args = new object[] {timeout, evacuatePoweredOffVms};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// In every async overload, h comes after the method's own parameters and is passed
      /// separately, never placed inside args.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnterMaintenanceMode(int timeout, [global::QuabeVia.OptionalAttribute()]bool? evacuatePoweredOffVms, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {timeout, evacuatePoweredOffVms};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode, args);
      }
      public global::Vmomi.Task EnterStandbyMode(int timeoutSec, [global::QuabeVia.OptionalAttribute()]bool? evacuatePoweredOffVms) {
         // This is the same packing as EnterMaintenanceMode, but the first parameter is named
         // timeoutSec. Only its position in args matters to InvokeMethod, not its name.
         object[] args = new object[] {timeoutSec, evacuatePoweredOffVms};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterStandbyMode, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnterStandbyMode(int timeoutSec, [global::QuabeVia.OptionalAttribute()]bool? evacuatePoweredOffVms, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {timeoutSec, evacuatePoweredOffVms};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterStandbyMode, args);
      }
      public global::Vmomi.Task ExitMaintenanceMode(int timeout) {
         // ExitMaintenanceMode takes only the timeout, so args has exactly one element.
         object[] args = new object[] {timeout};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExitMaintenanceMode(int timeout, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {timeout};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode, args);
      }
      public global::Vmomi.Task ExitStandbyMode(int timeoutSec) {
         object[] args = new object[] {timeoutSec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitStandbyMode, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExitStandbyMode(int timeoutSec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {timeoutSec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitStandbyMode, args);
      }
      public global::Vmomi.Task Reboot(bool force) {
         // force is boxed as a bool; Reboot(true) sends {true}.
         object[] args = new object[] {force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Reboot, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reboot(bool force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Reboot, args);
      }
      public global::Vmomi.Task ReconfigureDAS() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.ReconfigureDAS, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReconfigureDAS(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.ReconfigureDAS, args);
      }
      public global::Vmomi.Task Reconnect([global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.ConnectSpec cnxSpec) {
         // cnxSpec is Optional. Passing null still yields a one-element array {null}, which keeps
         // the slot's position.
         object[] args = new object[] {cnxSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Reconnect, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconnect([global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.ConnectSpec cnxSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {cnxSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Reconnect, args);
      }
      public global::Vmomi.Task Shutdown(bool force) {
         object[] args = new object[] {force};
         // Shutdown has the same shape as Reboot: one boxed bool, and a Task cast from the result.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Shutdown, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Shutdown(bool force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.Shutdown, args);
      }
      /// <summary>
      /// UpdateFlags, UpdateIpmi and UpdateSystemResources return nothing and drop InvokeMethod's
      /// result, unlike the Task-returning methods above.
      /// </summary>
      public void UpdateFlags(global::Vmomi.Host.FlagInfo flagInfo) {
         object[] args = new object[] {flagInfo};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.UpdateFlags, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateFlags(global::Vmomi.Host.FlagInfo flagInfo, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {flagInfo};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.UpdateFlags, args);
      }
      public void UpdateIpmi(global::Vmomi.Host.IpmiInfo ipmiInfo) {
         object[] args = new object[] {ipmiInfo};
         // ipmiInfo is passed as the only argument, with no null check in this method.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.UpdateIpmi, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateIpmi(global::Vmomi.Host.IpmiInfo ipmiInfo, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {ipmiInfo};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.UpdateIpmi, args);
      }
      public void UpdateSystemResources(global::Vmomi.Host.SystemResourceInfo resourceInfo) {
         object[] args = new object[] {resourceInfo};
         // resourceInfo goes out as given; this method never copies it or checks it.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HostSystem.UpdateSystemResources, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateSystemResources(global::Vmomi.Host.SystemResourceInfo resourceInfo, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {resourceInfo};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HostSystem.UpdateSystemResources, args);
      }
      /// <summary>
      /// The enum members get the implicit values 0, 1 and 2 in declaration order, so reordering
      /// them changes their numeric values.
      /// </summary>
      public enum ConnectionState {
         connected,
         disconnected,
         notResponding,
      }
      /// <summary>
      /// The implicit values run poweredOn = 0 through unknown = 3, so default(PowerState) is
      /// poweredOn.
      /// </summary>
      public enum PowerState {
         poweredOn,
         poweredOff,
         standBy,
         unknown,
      }
      /// <summary>
      /// StandbyMode declares a single member, exitInProgress, which has the value 0.
      /// </summary>
      public enum StandbyMode {
         exitInProgress,
      }
   }
   /// <summary>
   /// This typed wrapper over ManagedObjectArray follows the same pattern as the data-object
   /// arrays: a casting indexer and Append, Insert and Remove overloads.
   /// </summary>
   [System.Serializable]
   public class HostSystemArray : global::QuabeVia.ManagedObjectArray {
      public HostSystemArray() {
      }
      public HostSystemArray(int capacity) : base(capacity) {
      }
      public HostSystemArray(global::Vmomi.HostSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection, so later changes to c do not reach this array,
      /// and a null c throws ArgumentNullException. Elements that are not HostSystem are accepted
      /// here but fail the indexer's cast when read.
      /// </summary>
      public HostSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator HostSystemArray(global::Vmomi.HostSystem[] rhs) {
         return new HostSystemArray(rhs);
      }
      public new global::Vmomi.HostSystem this[int index] {
         // The indexer casts each element from GetElement; a null element reads back as null.
         get { return (global::Vmomi.HostSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.HostSystem item) {
         // The cast to object prevents this overload from calling itself and routes the call to
         // the base Append.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.HostSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.HostSystem item) {
         Remove((object)item);
      }
   }
}
