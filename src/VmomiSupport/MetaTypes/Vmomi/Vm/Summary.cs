// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Builds typed property paths into the server's virtual machine summary and its nested config,
   /// guest, quick-stats and storage parts. Each getter makes a new object from this instance's
   /// _Provider and its path, extended by _Resolver and the server-side property name. Chaining
   /// getters from the static PropertyPath root spells out a full path step by step, and nothing is
   /// cached or shared between calls. Leaves return QuabeVia.PropertyPath with a declared value
   /// type, while members that are data objects themselves return the matching meta type so the
   /// chain can go on.
   /// </summary>
   public class Summary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Summary);
      public Summary(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the server type this meta type stands for. Each nested class below declares its
      /// own MirroredType, which hides this one inside it, so their overrides return their own
      /// types.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts every chain: the path is empty, so Summary.PropertyPath.Config yields "" +
      /// _Resolver + "config", and .Name on that appends _Resolver + "name" again. A new root is
      /// made on each access.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the nested ConfigSummary meta type rather than a leaf, so callers can keep
      /// descending into config fields.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.ConfigSummary Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.ConfigSummary(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Returns CustomFieldsManager.ValueArray rather than a single meta type, matching the
      /// array-valued property.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.ValueArray CustomValue {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.ValueArray(this._Provider, this._Path + this._Resolver + "customValue"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.GuestSummary Guest {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.GuestSummary(this._Provider, this._Path + this._Resolver + "guest"); }
      }
      /// <summary>
      /// A leaf: the path ends here and carries the non-nullable ManagedEntity.Status type, whereas
      /// QuickStats.FtLatencyStatus uses the nullable form.
      /// </summary>
      public global::QuabeVia.PropertyPath OverallStatus {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallStatus", typeof(global::Vmomi.ManagedEntity.Status)); }
      }
      /// <summary>
      /// The trailing underscore is needed because C# does not let a member share its name with the
      /// nested QuickStats class of the same type; the server-side name stays quickStats.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.QuickStats QuickStats_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.QuickStats(this._Provider, this._Path + this._Resolver + "quickStats"); }
      }
      /// <summary>
      /// Returns the RuntimeInfo meta type, so the path continues into that type's members rather
      /// than ending here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo Runtime {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.StorageSummary Storage {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.StorageSummary(this._Provider, this._Path + this._Resolver + "storage"); }
      }
      /// <summary>
      /// Like Runtime, returns another meta type, VirtualMachine, instead of a leaf.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      /// <summary>
      /// Nested meta type for the config part; it derives from DynamicData like the outer class but
      /// mirrors Summary.ConfigSummary and builds its paths from its own instance, so the paths
      /// below are relative to whatever path reached it.
      /// </summary>
      public class ConfigSummary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Summary.ConfigSummary);
         public ConfigSummary(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Returns ConfigSummary's own MirroredType, the field just above, not Summary's.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// A root for paths that start at a standalone ConfigSummary rather than through
         /// Summary.Config; its path is empty, so Name from here is just _Resolver + "name".
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.ConfigSummary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.ConfigSummary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Annotation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
         }
         /// <summary>
         /// FtInfo and Product return meta types for other data objects so the path can go deeper,
         /// unlike the string and number leaves around them.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo FtInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo(this._Provider, this._Path + this._Resolver + "ftInfo"); }
         }
         /// <summary>
         /// Shares its server-side name with GuestSummary.GuestFullName, but the two paths differ
         /// because each is appended to its own parent's path.
         /// </summary>
         public global::QuabeVia.PropertyPath GuestFullName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestFullName", typeof(string)); }
         }
         /// <summary>
         /// Passes bool? while Template below passes plain bool, so the two leaves carry different
         /// declared types; the number leaves here all use int?.
         /// </summary>
         public global::QuabeVia.PropertyPath InstallBootRequired {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "installBootRequired", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath MemoryReservation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryReservation", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath MemorySizeMB {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memorySizeMB", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath NumCpu {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpu", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath NumEthernetCards {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numEthernetCards", typeof(int?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo Product {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfo(this._Provider, this._Path + this._Resolver + "product"); }
         }
         public global::QuabeVia.PropertyPath Template {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "template", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Uuid {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
         }
         /// <summary>
         /// Like the other string leaves here, it ends the chain; adding a member means repeating
         /// this shape with the server-side name and declared type.
         /// </summary>
         public global::QuabeVia.PropertyPath VmPathName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmPathName", typeof(string)); }
         }
      }
      /// <summary>
      /// The array meta types for the nested parts offer only Length, a path to the array's
      /// "length" built with no type argument; unlike SnapshotArray they have no indexer to reach
      /// one element.
      /// </summary>
      public class ConfigSummaryArray : global::VmomiSupport.PropertyContainer {
         public ConfigSummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested meta type for the guest part; every leaf is a string except ToolsStatus.
      /// </summary>
      public class GuestSummary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Summary.GuestSummary);
         public GuestSummary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.GuestSummary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.GuestSummary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath GuestFullName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestFullName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath HostName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IpAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipAddress", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ToolsRunningStatus {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsRunningStatus", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ToolsStatus {
            // Declares the nullable GuestInfo.ToolsStatus enum, while ToolsRunningStatus and
            // ToolsVersionStatus2 beside it are declared as plain strings.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsStatus", typeof(global::Vmomi.Vm.GuestInfo.ToolsStatus?)); }
         }
         public global::QuabeVia.PropertyPath ToolsVersionStatus2 {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsVersionStatus2", typeof(string)); }
         }
      }
      public class GuestSummaryArray : global::VmomiSupport.PropertyContainer {
         public GuestSummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested meta type for the quick statistics; all its members are leaves, mostly int?, with
      /// CompressedMemory and FtSecondaryLatency as long? and FtLatencyStatus as a nullable status
      /// enum.
      /// </summary>
      public class QuickStats : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Summary.QuickStats);
         public QuickStats(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root for chains starting at QuickStats itself; each access makes a fresh instance with
         /// an empty path.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.QuickStats PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.QuickStats(MirroredType, ""); }
         }
         /// <summary>
         /// Built from this instance's path, so when reached through Summary it reads root path +
         /// _Resolver + "quickStats" + _Resolver + "balloonedMemory".
         /// </summary>
         public global::QuabeVia.PropertyPath BalloonedMemory {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "balloonedMemory", typeof(int?)); }
         }
         /// <summary>
         /// Carries long? rather than the int? most of its neighbours use.
         /// </summary>
         public global::QuabeVia.PropertyPath CompressedMemory {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "compressedMemory", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath ConsumedOverheadMemory {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "consumedOverheadMemory", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath DistributedCpuEntitlement {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "distributedCpuEntitlement", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath DistributedMemoryEntitlement {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "distributedMemoryEntitlement", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath FtLatencyStatus {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ftLatencyStatus", typeof(global::Vmomi.ManagedEntity.Status?)); }
         }
         public global::QuabeVia.PropertyPath FtLogBandwidth {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ftLogBandwidth", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath FtSecondaryLatency {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ftSecondaryLatency", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath GuestMemoryUsage {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestMemoryUsage", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath HostMemoryUsage {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostMemoryUsage", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath OverallCpuDemand {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallCpuDemand", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath OverallCpuUsage {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallCpuUsage", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath PrivateMemory {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "privateMemory", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath SharedMemory {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sharedMemory", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath StaticCpuEntitlement {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "staticCpuEntitlement", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath StaticMemoryEntitlement {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "staticMemoryEntitlement", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath SwappedMemory {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "swappedMemory", typeof(int?)); }
         }
         /// <summary>
         /// Last QuickStats leaf; like the others it is rebuilt on every access.
         /// </summary>
         public global::QuabeVia.PropertyPath UptimeSeconds {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uptimeSeconds", typeof(int?)); }
         }
      }
      public class QuickStatsArray : global::VmomiSupport.PropertyContainer {
         public QuickStatsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested meta type for the storage part; unlike the other parts, its leaves use non-nullable
      /// long and DateTime.
      /// </summary>
      public class StorageSummary : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Summary.StorageSummary);
         public StorageSummary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Each access builds a new root with an empty path, as in the other parts.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.StorageSummary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary.StorageSummary(MirroredType, ""); }
         }
         /// <summary>
         /// Committed, Uncommitted and Unshared all declare plain long, not long?.
         /// </summary>
         public global::QuabeVia.PropertyPath Committed {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "committed", typeof(long)); }
         }
         /// <summary>
         /// The only leaf in this file whose type is DateTime.
         /// </summary>
         public global::QuabeVia.PropertyPath Timestamp {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timestamp", typeof(System.DateTime)); }
         }
         public global::QuabeVia.PropertyPath Uncommitted {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uncommitted", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath Unshared {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unshared", typeof(long)); }
         }
      }
      /// <summary>
      /// Same Length-only shape as the other array meta types; the path is the array's path plus
      /// _Resolver and "length".
      /// </summary>
      public class StorageSummaryArray : global::VmomiSupport.PropertyContainer {
         public StorageSummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array meta type for Summary itself; it sits outside Summary, unlike the nested part arrays,
   /// and likewise only reaches the length.
   /// </summary>
   public class SummaryArray : global::VmomiSupport.PropertyContainer {
      public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
