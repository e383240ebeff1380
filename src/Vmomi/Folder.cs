// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Proxy for a folder entity. It has two property readers, for child types and child entities,
   /// and methods that create, register, add, move or destroy entities. Every call uses the same
   /// pattern: a positional argument array, a MetaTypes descriptor, and a cast of the reply. The
   /// async overloads return the invocation and report the result through the handler.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Folder : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Static shortcut to the same PropertyPath object the getters below pass to
      /// InvokePropertyGet. Callers can reach those paths without going through MetaTypes.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Folder PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath; }
      }
      /// <summary>
      /// Only this assembly or a subclass can construct one.
      /// </summary>
      protected internal Folder() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("childType")]
      public global::QuabeVia.StringArray GetChildType() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildType);
         return (global::QuabeVia.StringArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("childType")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetChildType(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildType);
      }
      [global::QuabeVia.PropertyAccessorAttribute("childEntity")]
      public global::Vmomi.ManagedEntityArray GetChildEntity() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity);
         return (global::Vmomi.ManagedEntityArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("childEntity")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetChildEntity(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity);
      }
      /// <summary>
      /// Returns the new Folder reference directly, cast from InvokeMethod's result, rather than a
      /// Task.
      /// </summary>
      public global::Vmomi.Folder CreateFolder(string name) {
         object[] args = new object[] {name};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateFolder, args);
         return (global::Vmomi.Folder)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateFolder(string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateFolder, args);
      }
      /// <summary>
      /// Like CreateFolder, it returns the created object itself, here cast to Datacenter.
      /// </summary>
      public global::Vmomi.Datacenter CreateDatacenter(string name) {
         object[] args = new object[] {name};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateDatacenter, args);
         return (global::Vmomi.Datacenter)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateDatacenter(string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateDatacenter, args);
      }
      /// <summary>
      /// Sends an empty argument array and ignores any result. By contrast, CreateClusterEx passes
      /// a name and spec and returns the cluster.
      /// </summary>
      public void CreateCluster() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateCluster, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateCluster(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateCluster, args);
      }
      /// <summary>
      /// Sends two positional arguments, name then spec. The result is cast to
      /// ClusterComputeResource, so a reply of another type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.ClusterComputeResource CreateClusterEx(string name, global::Vmomi.Cluster.ConfigSpecEx spec) {
         object[] args = new object[] {name, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateClusterEx, args);
         return (global::Vmomi.ClusterComputeResource)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateClusterEx(string name, global::Vmomi.Cluster.ConfigSpecEx spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateClusterEx, args);
      }
      /// <summary>
      /// Returns the StoragePod reference cast from the reply.
      /// </summary>
      public global::Vmomi.StoragePod CreateStoragePod(string name) {
         object[] args = new object[] {name};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateStoragePod, args);
         return (global::Vmomi.StoragePod)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateStoragePod(string name, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateStoragePod, args);
      }
      /// <summary>
      /// Takes only the spec and returns a Task, unlike the creators above that return the new
      /// object.
      /// </summary>
      public global::Vmomi.Task CreateDistributedVirtualSwitch(global::Vmomi.DistributedVirtualSwitch.CreateSpec spec) {
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateDistributedVirtualSwitch, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateDistributedVirtualSwitch(global::Vmomi.DistributedVirtualSwitch.CreateSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateDistributedVirtualSwitch, args);
      }
      /// <summary>
      /// config and pool are required. host may be null and still fills the third slot, so the
      /// order stays config, pool, host.
      /// </summary>
      public global::Vmomi.Task CreateVm(global::Vmomi.Vm.ConfigSpec config, global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {config, pool, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateVm, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateVm(global::Vmomi.Vm.ConfigSpec config, global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config, pool, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.CreateVm, args);
      }
      /// <summary>
      /// asTemplate is a plain bool, so it is always sent as true or false. name, pool and host may
      /// be null. For example, RegisterVm(p, null, false, null, null) sends {p, null, false, null,
      /// null}.
      /// </summary>
      public global::Vmomi.Task RegisterVm(string path, [global::QuabeVia.OptionalAttribute()]string name, bool asTemplate, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {path, name, asTemplate, pool, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.RegisterVm, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RegisterVm(string path, [global::QuabeVia.OptionalAttribute()]string name, bool asTemplate, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool pool, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {path, name, asTemplate, pool, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.RegisterVm, args);
      }
      /// <summary>
      /// addConnected is a plain bool and is always sent. compResSpec and license may be null but
      /// keep their slots.
      /// </summary>
      public global::Vmomi.Task AddStandaloneHost(global::Vmomi.Host.ConnectSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ComputeResource.ConfigSpec compResSpec, bool addConnected, [global::QuabeVia.OptionalAttribute()]string license) {
         object[] args = new object[] {spec, compResSpec, addConnected, license};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHost, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddStandaloneHost(global::Vmomi.Host.ConnectSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ComputeResource.ConfigSpec compResSpec, bool addConnected, [global::QuabeVia.OptionalAttribute()]string license, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, compResSpec, addConnected, license};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHost, args);
      }
      /// <summary>
      /// Takes the same four arguments as AddStandaloneHost, in the same order. Only the descriptor
      /// differs, and that alone selects the remote operation.
      /// </summary>
      public global::Vmomi.Task AddStandaloneHostWithAdminDisabled(global::Vmomi.Host.ConnectSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ComputeResource.ConfigSpec compResSpec, bool addConnected, [global::QuabeVia.OptionalAttribute()]string license) {
         object[] args = new object[] {spec, compResSpec, addConnected, license};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHostWithAdminDisabled, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddStandaloneHostWithAdminDisabled(global::Vmomi.Host.ConnectSpec spec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ComputeResource.ConfigSpec compResSpec, bool addConnected, [global::QuabeVia.OptionalAttribute()]string license, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, compResSpec, addConnected, license};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHostWithAdminDisabled, args);
      }
      /// <summary>
      /// The whole list travels as one argument, not one argument per entity. The reply is cast to
      /// Task.
      /// </summary>
      public global::Vmomi.Task MoveInto(global::Vmomi.ManagedEntityArray list) {
         object[] args = new object[] {list};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.MoveInto, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MoveInto(global::Vmomi.ManagedEntityArray list, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {list};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.MoveInto, args);
      }
      /// <summary>
      /// Takes no arguments and acts on this folder. It returns a Task cast from the reply.
      /// </summary>
      public global::Vmomi.Task UnregisterAndDestroy() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Folder.UnregisterAndDestroy, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnregisterAndDestroy(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Folder.UnregisterAndDestroy, args);
      }
   }
   /// <summary>
   /// Typed list of Folder references built on ManagedObjectArray.
   /// </summary>
   [System.Serializable]
   public class FolderArray : global::QuabeVia.ManagedObjectArray {
      public FolderArray() {
      }
      public FolderArray(int capacity) : base(capacity) {
      }
      public FolderArray(global::Vmomi.Folder[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection via Enumerable.ToArray before passing it to the base. A null
      /// collection throws ArgumentNullException.
      /// </summary>
      public FolderArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Each conversion from Folder[] wraps the array in a new FolderArray.
      /// </summary>
      public static implicit operator FolderArray(global::Vmomi.Folder[] rhs) {
         return new FolderArray(rhs);
      }
      /// <summary>
      /// Read-only typed indexer. An element that is not a Folder throws InvalidCastException when
      /// read.
      /// </summary>
      public new global::Vmomi.Folder this[int index] {
         get { return (global::Vmomi.Folder)GetElement(index); }
      }
      public void Append(global::Vmomi.Folder item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Folder val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// The object cast selects the base Remove; without it this method would call itself.
      /// </summary>
      public void Remove(global::Vmomi.Folder item) {
         Remove((object)item);
      }
   }
}
