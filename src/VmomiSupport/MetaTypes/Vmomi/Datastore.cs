// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds typed property paths over the Vmomi Datastore type without reading any data. Each
   /// instance holds a provider and a path string, and each getter returns a fresh child object
   /// whose path extends this one, so a chain like Summary_.FreeSpace spells out a nested property
   /// name. Members of the ManagedEntity meta type are reachable from the same path through
   /// inheritance.
   /// </summary>
   public class Datastore : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      /// <summary>
      /// The Vmomi type this class mirrors. GetMyType returns it, the static PropertyPath root
      /// passes it in as the provider type, and the static constructor builds the method names from
      /// it. Field initializers run before a static constructor body, so it is already set when
      /// that constructor reads it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Datastore);
      /// <summary>
      /// These null initializers are overwritten in the static constructor. That constructor runs
      /// before any static member of Datastore is first read, so outside code never sees these
      /// fields as null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RefreshStorageInfo = null;
      public static readonly global::QuabeVia.MethodName Refresh = null;
      public static readonly global::QuabeVia.MethodName EnterMaintenanceMode = null;
      public static readonly global::QuabeVia.MethodName ExitMaintenanceMode = null;
      /// <summary>
      /// pt and pp go straight to the base. The root passes MirroredType with an empty path, while
      /// child getters pass the parent's _Provider and a longer path, so every object in one chain
      /// carries its root's provider.
      /// </summary>
      public Datastore(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the mirrored Vmomi type rather than this meta class. Each nested class overrides
      /// this again with its own MirroredType, which hides the outer field of the same name inside
      /// that class.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starting point for building paths. It returns a new root with an empty path on every read,
      /// so no state is shared between chains. Example: PropertyPath.Summary_.Capacity gives "" + R
      /// + "summary" + R + "capacity", where R is the _Resolver of the object the step was taken
      /// from.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Datastore PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(MirroredType, ""); }
      }
      /// <summary>
      /// Looks up each method name once against MirroredType; the two indexer arguments are the
      /// same string in every case here. If any lookup throws, the runtime wraps it in a
      /// TypeInitializationException, and every later use of Datastore fails the same way.
      /// </summary>
      static Datastore() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         RefreshStorageInfo = mnp["RefreshStorageInfo", "RefreshStorageInfo"];
         Refresh = mnp["Refresh", "Refresh"];
         EnterMaintenanceMode = mnp["EnterMaintenanceMode", "EnterMaintenanceMode"];
         ExitMaintenanceMode = mnp["ExitMaintenanceMode", "ExitMaintenanceMode"];
      }
      /// <summary>
      /// The trailing underscore avoids a clash with the nested class Info, because C# forbids a
      /// member and a nested type with one name in the same class. The appended segment is still
      /// "info". Each read allocates a new Info object, so two reads are never the same reference.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info Info_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary Summary_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      /// <summary>
      /// Returns an array wrapper rather than one item. Its indexer picks a single HostMount by
      /// key, and its Length gives the count path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore.HostMountArray Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.HostMountArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore.Capability Capability_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
      /// <summary>
      /// The child type here comes from StorageResourceManager rather than from Datastore. Only the
      /// appended "iormConfiguration" segment ties the path to this datastore.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IORMConfigInfo IormConfiguration {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.IORMConfigInfo(this._Provider, this._Path + this._Resolver + "iormConfiguration"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser Browser {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(this._Provider, this._Path + this._Resolver + "browser"); }
      }
      /// <summary>
      /// Mirrors Datastore.Summary. Its getters mix nested meta types, such as Datastore, with leaf
      /// PropertyPath objects that also record the CLR type of the value at the end of the path.
      /// </summary>
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Datastore.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary(MirroredType, ""); }
         }
         /// <summary>
         /// Returns the outer Datastore meta type, so a chain can go from a summary back into the
         /// entity's own members. For example, Summary_.Datastore.Info_.Url builds R + "summary" +
         /// R + "datastore" + R + "info" + R + "url".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Capacity {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacity", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath FreeSpace {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "freeSpace", typeof(long)); }
         }
         /// <summary>
         /// Typed long? where Capacity and FreeSpace use long, so a value read through this path
         /// may be null. MultipleHostAccess likewise uses bool?, where Accessible uses bool.
         /// </summary>
         public global::QuabeVia.PropertyPath Uncommitted {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uncommitted", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath Accessible {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "accessible", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath MultipleHostAccess {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "multipleHostAccess", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
      }
      /// <summary>
      /// Unlike HostMountArray, this wrapper has no indexer, so it can only build the Length path;
      /// InfoArray and CapabilityArray below are the same.
      /// </summary>
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Uses the two-argument PropertyPath constructor and passes no value type, unlike the
         /// leaf paths in Summary.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Info : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Datastore.Info);
         public Info(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FreeSpace {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "freeSpace", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath MaxFileSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxFileSize", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath Timestamp {
            // Nullable DateTime, so a missing timestamp can come back as null, while the sizes
            // above are plain long.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timestamp", typeof(System.DateTime?)); }
         }
      }
      public class InfoArray : global::VmomiSupport.PropertyContainer {
         public InfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Capability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Datastore.Capability);
         public Capability(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Datastore.Capability PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Capability(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DirectoryHierarchySupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "directoryHierarchySupported", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath PerFileThinProvisioningSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "perFileThinProvisioningSupported", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath StorageIORMSupported {
            // The one nullable flag here; the other two capability flags are plain bool.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "storageIORMSupported", typeof(bool?)); }
         }
      }
      public class CapabilityArray : global::VmomiSupport.PropertyContainer {
         public CapabilityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Holds one host's mount of the datastore. Key continues as a HostSystem meta type and
      /// MountInfo as Host.MountInfo, so paths can go on into either.
      /// </summary>
      public class HostMount : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Datastore.HostMount);
         public HostMount(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Datastore.HostMount PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.HostMount(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Key {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "key"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.MountInfo MountInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MountInfo(this._Provider, this._Path + this._Resolver + "mountInfo"); }
         }
      }
      public class HostMountArray : global::VmomiSupport.PropertyContainer {
         public HostMountArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Selects an element by the Key of a live Vmomi HostMount, not by position. QK turns
         /// key.Key into a path piece that is appended straight to _Path, with no _Resolver in
         /// between, unlike the named members. A null key throws NullReferenceException when
         /// key.Key is read.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore.HostMount this[global::Vmomi.Datastore.HostMount key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.HostMount(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Indexes by the whole Datastore object, passing key itself to QK rather than a Key member as
   /// HostMountArray does.
   /// </summary>
   public class DatastoreArray : global::VmomiSupport.PropertyContainer {
      public DatastoreArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore this[global::Vmomi.Datastore key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
