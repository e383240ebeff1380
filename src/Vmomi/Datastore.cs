// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client-side handle for a server datastore. It keeps no property values of its own: every
   /// getter and operation passes a key from VmomiSupport.MetaTypes.Vmomi.Datastore to
   /// InvokePropertyGet or InvokeMethod. Each member comes in two forms. The blocking form returns
   /// the cast result, and the overload that takes a handler returns the invocation object, so
   /// callers choose the style per call.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Datastore : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Exposes the shared property-path object so callers can name this type's properties, such
      /// as PropertyPath.Info_, without reaching into VmomiSupport. Each read returns whatever that
      /// static member holds at that moment.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Datastore PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so code outside this assembly cannot write new Datastore(). It must
      /// get instances from this assembly's own code or through a derived class.
      /// </summary>
      protected internal Datastore() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.Datastore.Info GetInfo() {
         // The untyped result is narrowed by the cast on the next line. A null result comes back
         // as null, and an object of any other type throws InvalidCastException here rather than
         // later at the caller.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Info_);
         return (global::Vmomi.Datastore.Info)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // Uses the same property key as the blocking GetInfo, but passes the handler h along and
         // returns the PropertyInvocation without any cast. No typed Info value is produced by
         // this overload.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Info_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.Datastore.Summary GetSummary() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_);
         return (global::Vmomi.Datastore.Summary)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("host")]
      public global::Vmomi.Datastore.HostMountArray GetHost() {
         // The host list comes back as the typed HostMountArray wrapper, so each entry read
         // through its indexer is already cast to HostMount.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host);
         return (global::Vmomi.Datastore.HostMountArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("host")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHost(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host);
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      public global::Vmomi.VirtualMachineArray GetVm() {
         // Unlike the nested result types, VirtualMachineArray sits directly in the Vmomi
         // namespace. The cast throws InvalidCastException if the returned object is a plain array
         // or any other wrapper.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Vm);
         return (global::Vmomi.VirtualMachineArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVm(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Vm);
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      public global::Vmomi.Datastore.Capability GetCapability() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Capability_);
         return (global::Vmomi.Datastore.Capability)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapability(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Capability_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("iormConfiguration")]
      public global::Vmomi.StorageResourceManager.IORMConfigInfo GetIormConfiguration() {
         // The result type belongs to StorageResourceManager, not to Datastore, so a change to the
         // shape of IORMConfigInfo reaches this accessor too.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.IormConfiguration);
         return (global::Vmomi.StorageResourceManager.IORMConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("iormConfiguration")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetIormConfiguration(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.IormConfiguration);
      }
      public void RefreshStorageInfo() {
         // An empty array, not null, is passed so InvokeMethod always receives an argument list
         // even though the operation takes no parameters. This void wrapper then discards whatever
         // InvokeMethod returns.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Datastore.RefreshStorageInfo, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RefreshStorageInfo(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.RefreshStorageInfo, args);
      }
      public void Refresh() {
         object[] args = new object[] {};
         // Built and sent exactly like RefreshStorageInfo and differing only in the method key, so
         // swapping the two keys would quietly call the other operation.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Datastore.Refresh, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Refresh(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.Refresh, args);
      }
      public global::Vmomi.StorageDrs.StoragePlacementResult EnterMaintenanceMode() {
         object[] args = new object[] {};
         // Unlike ExitMaintenanceMode, which returns a Task, this operation's result is cast to
         // StoragePlacementResult. The cast must stay in step with the declared return type if
         // either is changed.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Datastore.EnterMaintenanceMode, args);
         return (global::Vmomi.StorageDrs.StoragePlacementResult)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnterMaintenanceMode(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.EnterMaintenanceMode, args);
      }
      public global::Vmomi.Task ExitMaintenanceMode() {
         object[] args = new object[] {};
         // Returns the Task produced by InvokeMethod. A null result passes the cast unchanged, and
         // any other type raises InvalidCastException.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Datastore.ExitMaintenanceMode, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExitMaintenanceMode(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.ExitMaintenanceMode, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("browser")]
      public global::Vmomi.Host.DatastoreBrowser GetBrowser() {
         // The browser comes back as a Host.DatastoreBrowser object with its own members. It is
         // fetched through the same property-get path as the plain data properties above.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Browser);
         return (global::Vmomi.Host.DatastoreBrowser)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("browser")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetBrowser(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Browser);
      }
      /// <summary>
      /// Data record returned by GetSummary. Every member is a plain backing field with a getter
      /// and a setter, so an instance changes only when code assigns to it.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.DynamicData {
         /// <summary>
         /// Declared static new, so it hides the base NewInstance. Datastore.Summary.NewInstance()
         /// yields a Summary, while the same call made through DynamicData binds at compile time to
         /// the base method. The object from DataObject.New is cast back, so a mismatched type
         /// would throw here.
         /// </summary>
         public static new global::Vmomi.Datastore.Summary NewInstance() {
            return (global::Vmomi.Datastore.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Datastore.Summary));
         }
         /// <summary>
         /// Optional reference to the owning datastore. It stays null until assigned, and the
         /// Optional attribute on its property marks null as allowed.
         /// </summary>
         protected global::Vmomi.Datastore mDatastore;
         /// <summary>
         /// Required strings start as "" so a newly constructed record never returns null for Name,
         /// Url or Type. Optional strings, such as DistributedVirtualSwitch.Summary.Description,
         /// start null instead.
         /// </summary>
         protected string mName = "";
         protected string mUrl = "";
         /// <summary>
         /// Capacity and free space are 64-bit longs, so values past int.MaxValue (2147483647) fit
         /// without overflow.
         /// </summary>
         protected long mCapacity;
         protected long mFreeSpace;
         /// <summary>
         /// Nullable because the value is optional. Null means no value was set, which is not the
         /// same as an explicit 0.
         /// </summary>
         protected long? mUncommitted;
         protected bool mAccessible;
         protected bool? mMultipleHostAccess;
         protected string mType = "";
         /// <summary>
         /// The FilteredAs string is the lower camel-case spelling of each property and is fixed in
         /// the attribute. Renaming the C# property leaves that string unchanged.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("capacity")]
         public long Capacity {
            get { return this.mCapacity; }
            // The setters store what they are given with no range check, so a negative value, or a
            // FreeSpace larger than Capacity, is kept as is.
            set { this.mCapacity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("freeSpace")]
         public long FreeSpace {
            get { return this.mFreeSpace; }
            set { this.mFreeSpace = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uncommitted")]
         [global::QuabeVia.OptionalAttribute()]
         public long? Uncommitted {
            get { return this.mUncommitted; }
            set { this.mUncommitted = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("accessible")]
         public bool Accessible {
            get { return this.mAccessible; }
            set { this.mAccessible = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("multipleHostAccess")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? MultipleHostAccess {
            get { return this.mMultipleHostAccess; }
            set { this.mMultipleHostAccess = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
      }
      /// <summary>
      /// Typed wrapper around ArrayObject for Summary records. Storage stays in the base class;
      /// this class only adds casts at the boundary.
      /// </summary>
      [System.Serializable]
      public class SummaryArray : global::QuabeVia.ArrayObject {
         public SummaryArray() {
         }
         public SummaryArray(int capacity) : base(capacity) {
         }
         public SummaryArray(global::Vmomi.Datastore.Summary[] c) : base(c) {
         }
         /// <summary>
         /// Lets a Summary[] be assigned wherever a SummaryArray is expected, by routing it through
         /// the array constructor above.
         /// </summary>
         public static implicit operator SummaryArray(global::Vmomi.Datastore.Summary[] rhs) {
            return new SummaryArray(rhs);
         }
         /// <summary>
         /// Get-only and declared new, so it hides the base indexer. A read yields a Summary, or
         /// throws InvalidCastException if an element of another type was stored through the base
         /// object methods. Writes must go through the base class.
         /// </summary>
         public new global::Vmomi.Datastore.Summary this[int index] {
            get { return (global::Vmomi.Datastore.Summary)GetElement(index); }
         }
         public void Append(global::Vmomi.Datastore.Summary item) {
            // The cast to object makes overload resolution pick the base Append(object). Without
            // it the call would bind back to this method and recurse until the stack overflowed.
            // Insert and Remove below rely on the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Datastore.Summary val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Datastore.Summary item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Record returned by GetInfo. Required fields get defaults ("" for the strings, 0 for the
      /// longs), and only Timestamp can be absent.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Info : global::Vmomi.DynamicData {
         public static new global::Vmomi.Datastore.Info NewInstance() {
            return (global::Vmomi.Datastore.Info)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Datastore.Info));
         }
         protected string mName = "";
         protected string mUrl = "";
         protected long mFreeSpace;
         protected long mMaxFileSize;
         /// <summary>
         /// A null DateTime? marks the timestamp as not set; no sentinel date is used.
         /// </summary>
         protected System.DateTime? mTimestamp;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("freeSpace")]
         public long FreeSpace {
            get { return this.mFreeSpace; }
            set { this.mFreeSpace = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("maxFileSize")]
         public long MaxFileSize {
            get { return this.mMaxFileSize; }
            set { this.mMaxFileSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("timestamp")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? Timestamp {
            get { return this.mTimestamp; }
            set { this.mTimestamp = value; }
         }
      }
      /// <summary>
      /// Flags returned by GetCapability. The two required flags default to false, and the optional
      /// one is a bool?, so null, false and true are three distinct states.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Capability : global::Vmomi.DynamicData {
         public static new global::Vmomi.Datastore.Capability NewInstance() {
            return (global::Vmomi.Datastore.Capability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Datastore.Capability));
         }
         protected bool mDirectoryHierarchySupported;
         protected bool mPerFileThinProvisioningSupported;
         /// <summary>
         /// Readers must test HasValue or compare with true, because reading .Value while it is
         /// null throws InvalidOperationException.
         /// </summary>
         protected bool? mStorageIORMSupported;
         [global::QuabeVia.FilteredAsAttribute("directoryHierarchySupported")]
         public bool DirectoryHierarchySupported {
            get { return this.mDirectoryHierarchySupported; }
            set { this.mDirectoryHierarchySupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("perFileThinProvisioningSupported")]
         public bool PerFileThinProvisioningSupported {
            get { return this.mPerFileThinProvisioningSupported; }
            set { this.mPerFileThinProvisioningSupported = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("storageIORMSupported")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? StorageIORMSupported {
            get { return this.mStorageIORMSupported; }
            set { this.mStorageIORMSupported = value; }
         }
      }
      /// <summary>
      /// Pairs one host with its mount details. An array of these, wrapped in HostMountArray, is
      /// what GetHost returns.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostMount : global::Vmomi.DynamicData {
         public static new global::Vmomi.Datastore.HostMount NewInstance() {
            return (global::Vmomi.Datastore.HostMount)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Datastore.HostMount));
         }
         /// <summary>
         /// The key is a HostSystem object, not a string identifier, and it starts null until
         /// assigned.
         /// </summary>
         protected global::Vmomi.HostSystem mKey;
         protected global::Vmomi.Host.MountInfo mMountInfo;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public global::Vmomi.HostSystem Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mountInfo")]
         public global::Vmomi.Host.MountInfo MountInfo {
            get { return this.mMountInfo; }
            set { this.mMountInfo = value; }
         }
      }
      /// <summary>
      /// Typed ArrayObject wrapper for HostMount records, built and indexed the same way as
      /// SummaryArray.
      /// </summary>
      [System.Serializable]
      public class HostMountArray : global::QuabeVia.ArrayObject {
         public HostMountArray() {
         }
         public HostMountArray(int capacity) : base(capacity) {
         }
         public HostMountArray(global::Vmomi.Datastore.HostMount[] c) : base(c) {
         }
         public static implicit operator HostMountArray(global::Vmomi.Datastore.HostMount[] rhs) {
            return new HostMountArray(rhs);
         }
         public new global::Vmomi.Datastore.HostMount this[int index] {
            get { return (global::Vmomi.Datastore.HostMount)GetElement(index); }
         }
         public void Append(global::Vmomi.Datastore.HostMount item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Datastore.HostMount val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Datastore.HostMount item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Typed list of Datastore handles. It derives from ManagedObjectArray rather than ArrayObject,
   /// as the other managed-object arrays here do.
   /// </summary>
   [System.Serializable]
   public class DatastoreArray : global::QuabeVia.ManagedObjectArray {
      public DatastoreArray() {
      }
      public DatastoreArray(int capacity) : base(capacity) {
      }
      public DatastoreArray(global::Vmomi.Datastore[] c) : base(c) {
      }
      /// <summary>
      /// Accepts any collection of ManagedObject, copies it into an array with Enumerable.ToArray
      /// and hands that array to the base. Elements are not checked to be Datastore here, so a
      /// wrong element fails only when read through the typed indexer. A null collection throws
      /// ArgumentNullException from ToArray.
      /// </summary>
      public DatastoreArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DatastoreArray(global::Vmomi.Datastore[] rhs) {
         return new DatastoreArray(rhs);
      }
      public new global::Vmomi.Datastore this[int index] {
         // Casts each element on read. A null element comes back as null, and a non-Datastore
         // element throws InvalidCastException.
         get { return (global::Vmomi.Datastore)GetElement(index); }
      }
      public void Append(global::Vmomi.Datastore item) {
         // The cast to object routes the call to the base Append; without it the call would
         // recurse into itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Datastore val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Datastore item) {
         Remove((object)item);
      }
   }
}
