// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Describes multipath data as a tree of descriptors. The tree runs from the root Lun array to
   /// LogicalUnit, then to its path array, policy and storage-array policy. Only PathArray offers
   /// keyed access to single elements.
   /// </summary>
   public class MultipathInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathInfo);
      public MultipathInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitArray Lun {
         // Leads to LogicalUnitArray, which exposes only Length. Reaching a LogicalUnit's members
         // therefore starts from LogicalUnit.PropertyPath.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitArray(this._Provider, this._Path + this._Resolver + "lun"); }
      }
      /// <summary>
      /// Groups an id leaf with three nested descriptors and one path array, so one logical unit
      /// fans out into several subtrees.
      /// </summary>
      public class LogicalUnit : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathInfo.LogicalUnit);
         public LogicalUnit(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnit PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnit(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Id {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun Lun {
            // This Lun returns a single ScsiLun descriptor, unlike MultipathInfo.Lun, which
            // returns an array. Both use the wire name "lun" but at different depths of the path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun(this._Provider, this._Path + this._Resolver + "lun"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.PathArray Path {
            // Returns PathArray, whose indexer lets a caller pick one path by its key.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.PathArray(this._Provider, this._Path + this._Resolver + "path"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitPolicy Policy {
            // Returns the base LogicalUnitPolicy descriptor, which exposes only Policy. Prefer is
            // declared on the FixedLogicalUnitPolicy subclass.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitPolicy(this._Provider, this._Path + this._Resolver + "policy"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy StorageArrayTypePolicy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy(this._Provider, this._Path + this._Resolver + "storageArrayTypePolicy"); }
         }
      }
      public class LogicalUnitArray : global::VmomiSupport.PropertyContainer {
         public LogicalUnitArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Its Policy leaf shares the wire name of the LogicalUnit property that leads here. From a
      /// LogicalUnit root, Policy.Policy gives the resolver, "policy", the resolver and "policy"
      /// again.
      /// </summary>
      public class LogicalUnitPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy);
         public LogicalUnitPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitPolicy(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Policy {
            // A string leaf, declared virtual nowhere, so the subclass inherits it unchanged.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "policy", typeof(string)); }
         }
      }
      public class LogicalUnitPolicyArray : global::VmomiSupport.PropertyContainer {
         public LogicalUnitPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Inherits the Policy getter and adds Prefer. The GetMyType override makes the inherited
      /// leaf paths report the fixed-policy server type.
      /// </summary>
      public class FixedLogicalUnitPolicy : global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitPolicy {
         /// <summary>
         /// Hides LogicalUnitPolicy's field. The root built below therefore carries this subclass's
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathInfo.FixedLogicalUnitPolicy);
         public FixedLogicalUnitPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.FixedLogicalUnitPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.FixedLogicalUnitPolicy(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Prefer {
            // String leaf under "prefer", appended to the subclass instance's own path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "prefer", typeof(string)); }
         }
      }
      public class FixedLogicalUnitPolicyArray : global::VmomiSupport.PropertyContainer {
         public FixedLogicalUnitPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Shares the Policy wire name and string hint with LogicalUnitPolicy, but is a separate
      /// class with no inheritance between the two.
      /// </summary>
      public class LogicalUnitStorageArrayTypePolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy);
         public LogicalUnitStorageArrayTypePolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Policy {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "policy", typeof(string)); }
         }
      }
      public class LogicalUnitStorageArrayTypePolicyArray : global::VmomiSupport.PropertyContainer {
         public LogicalUnitStorageArrayTypePolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Element containers here all expose Length without a type hint.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Descriptor of one multipath path. Its Key member is the value that the PathArray indexer
      /// selects on.
      /// </summary>
      public class Path : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathInfo.Path);
         public Path(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.Path PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.Path(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            // Key and Name are separate string leaves under "key" and "name".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PathState {
            // PathState and State are distinct wire members, "pathState" and "state", both typed
            // as string.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pathState", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath State {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath IsWorkingPath {
            // Nullable bool hint, so "isWorkingPath" may be null at the leaf.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "isWorkingPath", typeof(bool?)); }
         }
      }
      public class PathArray : global::VmomiSupport.PropertyContainer {
         public PathArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Unlike the managed-object indexers, this indexer passes key.Key to QK instead of the
         /// object itself. A null key therefore throws NullReferenceException before QK is called.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.Path this[global::Vmomi.Host.MultipathInfo.Path key] {
            // The element path is the container path followed by QK(key.Key), with no resolver in
            // between.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo.Path(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level container for MultipathInfo elements. It exposes only Length and has no indexer.
   /// </summary>
   public class MultipathInfoArray : global::VmomiSupport.PropertyContainer {
      public MultipathInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
