// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so only code in this assembly or a derived class
      /// can create an instance with new.
      /// </summary>
      protected internal NetworkSystem() {
      }
      /// <summary>
      /// This is the blocking read of "capabilities". The base call returns object, and the cast on
      /// the next line lets null through but throws InvalidCastException if the value has any other
      /// runtime type.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capabilities")]
      public global::Vmomi.Host.NetCapabilities GetCapabilities() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.Capabilities);
         return (global::Vmomi.Host.NetCapabilities)rv;
      }
      /// <summary>
      /// It has the same name as the blocking getter and differs only by the handler parameter. No
      /// value comes back from this call, so there is no cast, and the caller gets the
      /// PropertyInvocation instead.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("capabilities")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapabilities(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.Capabilities);
      }
      /// <summary>
      /// It shares the IpRouteConfig type with ipRouteConfig below, so only the path constant tells
      /// the two apart. A wrong constant would still cast without error and return the other
      /// property.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("consoleIpRouteConfig")]
      public global::Vmomi.Host.IpRouteConfig GetConsoleIpRouteConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.ConsoleIpRouteConfig);
         return (global::Vmomi.Host.IpRouteConfig)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("consoleIpRouteConfig")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConsoleIpRouteConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.ConsoleIpRouteConfig);
      }
      /// <summary>
      /// It follows the same pattern as the console getter with the IpRouteConfig path. The
      /// blocking and async overloads must use the same constant, or they would read different
      /// properties.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("ipRouteConfig")]
      public global::Vmomi.Host.IpRouteConfig GetIpRouteConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.IpRouteConfig);
         return (global::Vmomi.Host.IpRouteConfig)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("ipRouteConfig")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetIpRouteConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.IpRouteConfig);
      }
      /// <summary>
      /// It reads "networkInfo" the same way, and the cast expects a NetworkInfo or null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("networkInfo")]
      public global::Vmomi.Host.NetworkInfo GetNetworkInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo);
         return (global::Vmomi.Host.NetworkInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("networkInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetworkInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo);
      }
      /// <summary>
      /// Void operations still go through InvokeMethod, and its return value is thrown away here.
      /// The caller learns of a failure only through an exception from the base call, if one is
      /// raised.
      /// </summary>
      public void AddPortGroup(global::Vmomi.Host.PortGroup.Specification portgrp) {
         // The argument array lists values in parameter order, with one slot per parameter even
         // when there is only one.
         object[] args = new object[] {portgrp};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.AddPortGroup, args);
      }
      /// <summary>
      /// The async form builds the same array and passes h ahead of the method constant. It returns
      /// the MethodInvocation, so nothing is cast.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddPortGroup(global::Vmomi.Host.PortGroup.Specification portgrp, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {portgrp};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.AddPortGroup, args);
      }
      /// <summary>
      /// The arguments go as portgroup, then nic, so swapping them in the array would send the
      /// specification where the string belongs. The result is cast to string, so a null result
      /// stays null.
      /// </summary>
      public string AddServiceConsoleVirtualNic(string portgroup, global::Vmomi.Host.VirtualNic.Specification nic) {
         object[] args = new object[] {portgroup, nic};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.AddServiceConsoleVirtualNic, args);
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddServiceConsoleVirtualNic(string portgroup, global::Vmomi.Host.VirtualNic.Specification nic, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {portgroup, nic};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.AddServiceConsoleVirtualNic, args);
      }
      /// <summary>
      /// It has the same signature and array as AddServiceConsoleVirtualNic, and only the method
      /// constant decides which server operation runs.
      /// </summary>
      public string AddVirtualNic(string portgroup, global::Vmomi.Host.VirtualNic.Specification nic) {
         object[] args = new object[] {portgroup, nic};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.AddVirtualNic, args);
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddVirtualNic(string portgroup, global::Vmomi.Host.VirtualNic.Specification nic, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {portgroup, nic};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.AddVirtualNic, args);
      }
      /// <summary>
      /// device is marked optional and goes into the array unchanged, so a null StringArray is sent
      /// as null. The result is cast to NetworkHintArray.
      /// </summary>
      public global::Vmomi.Host.PhysicalNic.NetworkHintArray QueryNetworkHint([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray device) {
         object[] args = new object[] {device};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.QueryNetworkHint, args);
         return (global::Vmomi.Host.PhysicalNic.NetworkHintArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryNetworkHint([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray device, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.QueryNetworkHint, args);
      }
      /// <summary>
      /// The name is not checked here, so an empty or null pgName is passed on unchanged.
      /// </summary>
      public void RemovePortGroup(string pgName) {
         object[] args = new object[] {pgName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.RemovePortGroup, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemovePortGroup(string pgName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pgName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.RemovePortGroup, args);
      }
      /// <summary>
      /// It mirrors RemoveVirtualNic except for the method constant, so each constant must stay
      /// paired with its own wrapper.
      /// </summary>
      public void RemoveServiceConsoleVirtualNic(string device) {
         object[] args = new object[] {device};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.RemoveServiceConsoleVirtualNic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveServiceConsoleVirtualNic(string device, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.RemoveServiceConsoleVirtualNic, args);
      }
      public void RemoveVirtualNic(string device) {
         object[] args = new object[] {device};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.RemoveVirtualNic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveVirtualNic(string device, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.RemoveVirtualNic, args);
      }
      /// <summary>
      /// It takes the same IpRouteConfig type as UpdateIpRouteConfig, and the method constant alone
      /// picks this operation.
      /// </summary>
      public void UpdateConsoleIpRouteConfig(global::Vmomi.Host.IpRouteConfig config) {
         object[] args = new object[] {config};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateConsoleIpRouteConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateConsoleIpRouteConfig(global::Vmomi.Host.IpRouteConfig config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateConsoleIpRouteConfig, args);
      }
      public void UpdateIpRouteConfig(global::Vmomi.Host.IpRouteConfig config) {
         object[] args = new object[] {config};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateIpRouteConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateIpRouteConfig(global::Vmomi.Host.IpRouteConfig config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateIpRouteConfig, args);
      }
      /// <summary>
      /// changeMode is a free string with no check here. config and changeMode go in that order,
      /// and the result is cast to NetworkConfig.Result.
      /// </summary>
      public global::Vmomi.Host.NetworkConfig.Result UpdateNetworkConfig(global::Vmomi.Host.NetworkConfig config, string changeMode) {
         object[] args = new object[] {config, changeMode};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateNetworkConfig, args);
         return (global::Vmomi.Host.NetworkConfig.Result)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateNetworkConfig(global::Vmomi.Host.NetworkConfig config, string changeMode, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config, changeMode};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateNetworkConfig, args);
      }
      /// <summary>
      /// linkSpeed is optional, but a null value still fills the second slot. The array always has
      /// two entries, with device first.
      /// </summary>
      public void UpdatePhysicalNicLinkSpeed(string device, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex linkSpeed) {
         object[] args = new object[] {device, linkSpeed};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdatePhysicalNicLinkSpeed, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdatePhysicalNicLinkSpeed(string device, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.PhysicalNic.LinkSpeedDuplex linkSpeed, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device, linkSpeed};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdatePhysicalNicLinkSpeed, args);
      }
      /// <summary>
      /// pgName goes in the first slot and portgrp in the second, matching the parameter order.
      /// </summary>
      public void UpdatePortGroup(string pgName, global::Vmomi.Host.PortGroup.Specification portgrp) {
         object[] args = new object[] {pgName, portgrp};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdatePortGroup, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdatePortGroup(string pgName, global::Vmomi.Host.PortGroup.Specification portgrp, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pgName, portgrp};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdatePortGroup, args);
      }
      /// <summary>
      /// It uses the same two-slot layout as UpdateVirtualNic and differs only in the method
      /// constant.
      /// </summary>
      public void UpdateServiceConsoleVirtualNic(string device, global::Vmomi.Host.VirtualNic.Specification nic) {
         object[] args = new object[] {device, nic};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateServiceConsoleVirtualNic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateServiceConsoleVirtualNic(string device, global::Vmomi.Host.VirtualNic.Specification nic, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device, nic};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateServiceConsoleVirtualNic, args);
      }
      public void UpdateVirtualNic(string device, global::Vmomi.Host.VirtualNic.Specification nic) {
         object[] args = new object[] {device, nic};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateVirtualNic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateVirtualNic(string device, global::Vmomi.Host.VirtualNic.Specification nic, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device, nic};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateVirtualNic, args);
      }
      /// <summary>
      /// vswitchName comes before spec in the array, and neither is checked before the call.
      /// </summary>
      public void UpdateVirtualSwitch(string vswitchName, global::Vmomi.Host.VirtualSwitch.Specification spec) {
         object[] args = new object[] {vswitchName, spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateVirtualSwitch, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateVirtualSwitch(string vswitchName, global::Vmomi.Host.VirtualSwitch.Specification spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vswitchName, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateVirtualSwitch, args);
      }
      /// <summary>
      /// It is a one-slot call like the other single-config updates, and the void form throws away
      /// InvokeMethod's result.
      /// </summary>
      public void UpdateDnsConfig(global::Vmomi.Host.DnsConfig config) {
         object[] args = new object[] {config};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateDnsConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateDnsConfig(global::Vmomi.Host.DnsConfig config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.UpdateDnsConfig, args);
      }
   }
   /// <summary>
   /// This is a typed array of NetworkSystem over ManagedObjectArray. Constructors and the implicit
   /// conversion feed the base, the indexer casts on read, and Append, Insert and Remove forward to
   /// the base object overloads.
   /// </summary>
   [System.Serializable]
   public class NetworkSystemArray : global::QuabeVia.ManagedObjectArray {
      public NetworkSystemArray() {
      }
      public NetworkSystemArray(int capacity) : base(capacity) {
      }
      public NetworkSystemArray(global::Vmomi.Host.NetworkSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new ManagedObject[] first, so later adds
      /// or removes on c do not reach this array, and a null c throws ArgumentNullException.
      /// Elements are not checked to be NetworkSystem here.
      /// </summary>
      public NetworkSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// It lets a plain NetworkSystem[] be passed or assigned where a NetworkSystemArray is
      /// expected, and each conversion builds a new wrapper.
      /// </summary>
      public static implicit operator NetworkSystemArray(global::Vmomi.Host.NetworkSystem[] rhs) {
         return new NetworkSystemArray(rhs);
      }
      /// <summary>
      /// It hides the base indexer with a typed, read-only one. The cast throws
      /// InvalidCastException for an element that is not a NetworkSystem, and a call through a
      /// base-typed reference uses the base indexer instead.
      /// </summary>
      public new global::Vmomi.Host.NetworkSystem this[int index] {
         get { return (global::Vmomi.Host.NetworkSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.NetworkSystem item) {
         // The cast to object makes overload resolution pick the base Append(object). Without it,
         // the call would bind to this method again and recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.NetworkSystem val) {
         // The cast is there for the same reason as in Append, so index and value reach the base
         // Insert(int, object).
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.NetworkSystem item) {
         // The cast is there for the same reason as in Append, so the call reaches the base
         // Remove(object).
         Remove((object)item);
      }
   }
}
