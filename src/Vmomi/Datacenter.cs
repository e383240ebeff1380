// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Derives from ManagedEntity rather than directly from ManagedObject. It is the only class here
   /// that exposes a static PropertyPath.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Datacenter : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Returns the same MetaTypes path object the getters below use, so callers can name
      /// Datacenter properties without the long VmomiSupport namespace.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Datacenter PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so code outside this assembly cannot construct a Datacenter directly.
      /// </summary>
      protected internal Datacenter() {
      }
      /// <summary>
      /// The four folder getters share one shape and differ only in the attribute string and the
      /// path member. When copying one, change both, or the accessor name and the path requested
      /// will disagree.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("vmFolder")]
      public global::Vmomi.Folder GetVmFolder() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.VmFolder);
         return (global::Vmomi.Folder)rv;
      }
      /// <summary>
      /// The asynchronous form returns the PropertyInvocation without casting to Folder.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("vmFolder")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVmFolder(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.VmFolder);
      }
      /// <summary>
      /// The same pattern as GetVmFolder, using the HostFolder path.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("hostFolder")]
      public global::Vmomi.Folder GetHostFolder() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.HostFolder);
         return (global::Vmomi.Folder)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("hostFolder")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHostFolder(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.HostFolder);
      }
      /// <summary>
      /// The same pattern, using the DatastoreFolder path.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastoreFolder")]
      public global::Vmomi.Folder GetDatastoreFolder() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.DatastoreFolder);
         return (global::Vmomi.Folder)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastoreFolder")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastoreFolder(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.DatastoreFolder);
      }
      /// <summary>
      /// The same pattern, using the NetworkFolder path.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("networkFolder")]
      public global::Vmomi.Folder GetNetworkFolder() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.NetworkFolder);
         return (global::Vmomi.Folder)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("networkFolder")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetworkFolder(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.NetworkFolder);
      }
      /// <summary>
      /// Unlike the folder getters, this one casts to DatastoreArray. A null result stays null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Datastore);
      }
      /// <summary>
      /// Casts to NetworkArray. A value of another type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      public global::Vmomi.NetworkArray GetNetwork() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Network);
         return (global::Vmomi.NetworkArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetwork(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Network);
      }
      /// <summary>
      /// The virtual machines travel as one array in slot 0, and the optional options go in slot 1,
      /// or null when omitted. The result is cast to Task.
      /// </summary>
      public global::Vmomi.Task PowerOnVm(global::Vmomi.VirtualMachineArray vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Option.OptionValueArray option) {
         object[] args = new object[] {vm, option};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PowerOnVm, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Returns the MethodInvocation immediately. No Task cast is applied on this path.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PowerOnVm(global::Vmomi.VirtualMachineArray vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Option.OptionValueArray option, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, option};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.PowerOnVm, args);
      }
      /// <summary>
      /// Five positional slots in the order hostname, port, username, password, sslThumbprint. The
      /// int port is boxed into the object array, and an omitted thumbprint is sent as null in slot
      /// 4.
      /// </summary>
      public global::Vmomi.Host.ConnectInfo QueryConnectionInfo(string hostname, int port, string username, string password, [global::QuabeVia.OptionalAttribute()]string sslThumbprint) {
         object[] args = new object[] {hostname, port, username, password, sslThumbprint};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Datacenter.QueryConnectionInfo, args);
         return (global::Vmomi.Host.ConnectInfo)rv;
      }
      /// <summary>
      /// Builds the identical five-slot array. Any change to the parameters must be applied to both
      /// overloads.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryConnectionInfo(string hostname, int port, string username, string password, [global::QuabeVia.OptionalAttribute()]string sslThumbprint, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {hostname, port, username, password, sslThumbprint};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Datacenter.QueryConnectionInfo, args);
      }
   }
   /// <summary>
   /// A ManagedObjectArray of Datacenter proxies, with typed access that casts to and from object.
   /// </summary>
   [System.Serializable]
   public class DatacenterArray : global::QuabeVia.ManagedObjectArray {
      public DatacenterArray() {
      }
      public DatacenterArray(int capacity) : base(capacity) {
      }
      public DatacenterArray(global::Vmomi.Datacenter[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray, which throws ArgumentNullException on null.
      /// The elements are not checked to be Datacenter here.
      /// </summary>
      public DatacenterArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DatacenterArray(global::Vmomi.Datacenter[] rhs) {
         return new DatacenterArray(rhs);
      }
      /// <summary>
      /// Casts each element back to Datacenter, throwing InvalidCastException for any other managed
      /// object.
      /// </summary>
      public new global::Vmomi.Datacenter this[int index] {
         get { return (global::Vmomi.Datacenter)GetElement(index); }
      }
      /// <summary>
      /// The cast to object routes to the base Append rather than back into this overload.
      /// </summary>
      public void Append(global::Vmomi.Datacenter item) {
         Append((object)item);
      }
      /// <summary>
      /// The cast to object routes to the base Insert for the same reason.
      /// </summary>
      public void Insert(int index, global::Vmomi.Datacenter val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// The cast to object routes to the base Remove rather than recursing.
      /// </summary>
      public void Remove(global::Vmomi.Datacenter item) {
         Remove((object)item);
      }
   }
}
