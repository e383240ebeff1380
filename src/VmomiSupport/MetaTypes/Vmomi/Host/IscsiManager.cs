// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Managed-object descriptor. Unlike the data types, it derives from PropertyContainer directly.
   /// It exposes MethodName handles for the server operations, set once by the static constructor,
   /// plus nested descriptors for the data types those operations use.
   /// </summary>
   public class IscsiManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Static field initializers, this one included, run before the static constructor body, so
      /// the MethodNameProvider below is always built from this type and never from null.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.IscsiManager);
      /// <summary>
      /// The field is readonly with a null initializer, so only the static constructor can assign
      /// it. C# runs that constructor before any static member of this class is first used, so
      /// callers never observe the null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName BindVnic = null;
      public static readonly global::QuabeVia.MethodName QueryBoundVnics = null;
      public static readonly global::QuabeVia.MethodName QueryCandidateNics = null;
      public static readonly global::QuabeVia.MethodName QueryMigrationDependencies = null;
      public static readonly global::QuabeVia.MethodName QueryPnicStatus = null;
      public static readonly global::QuabeVia.MethodName QueryVnicStatus = null;
      public static readonly global::QuabeVia.MethodName UnbindVnic = null;
      /// <summary>
      /// The first argument is the provider type and the second the path prefix. The root passes
      /// MirroredType and "", while child getters pass their own _Provider and their extended path.
      /// </summary>
      public IscsiManager(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overridden in every descriptor so that shared base code sees the mirrored server type of
      /// the most-derived class.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager(MirroredType, ""); }
      }
      static IscsiManager() {
         // A single provider resolves all seven names. Adding a server method needs a new readonly
         // field above and one more lookup line here, or the field stays null.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the same method name in both positions and stores the result in the
         // field of that name.
         BindVnic = mnp["BindVnic", "BindVnic"];
         QueryBoundVnics = mnp["QueryBoundVnics", "QueryBoundVnics"];
         QueryCandidateNics = mnp["QueryCandidateNics", "QueryCandidateNics"];
         QueryMigrationDependencies = mnp["QueryMigrationDependencies", "QueryMigrationDependencies"];
         QueryPnicStatus = mnp["QueryPnicStatus", "QueryPnicStatus"];
         QueryVnicStatus = mnp["QueryVnicStatus", "QueryVnicStatus"];
         UnbindVnic = mnp["UnbindVnic", "UnbindVnic"];
      }
      /// <summary>
      /// Nested data descriptor. Its own private MirroredType hides the manager's field, so
      /// GetMyType here reports the nested server type, not the manager.
      /// </summary>
      public class IscsiDependencyEntity : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.IscsiManager.IscsiDependencyEntity);
         public IscsiDependencyEntity(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiDependencyEntity PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiDependencyEntity(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PnicDevice {
            // The NIC and adapter names are plain string leaves, with wire names "pnicDevice",
            // "vnicDevice" and "vmhbaName".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pnicDevice", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath VnicDevice {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vnicDevice", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath VmhbaName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmhbaName", typeof(string)); }
         }
      }
      public class IscsiDependencyEntityArray : global::VmomiSupport.PropertyContainer {
         public IscsiDependencyEntityArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Element containers in this file expose only Length. Apart from the keyed indexer on
            // IscsiManagerArray, there is no way to address single elements.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Pairs a bool flag with a status descriptor and a list of dependency entities, each reached
      /// by its own getter.
      /// </summary>
      public class IscsiMigrationDependency : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.IscsiManager.IscsiMigrationDependency);
         public IscsiMigrationDependency(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiMigrationDependency PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiMigrationDependency(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath MigrationAllowed {
            // Declared as a plain bool, not bool?, unlike the optional flags in other descriptors.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "migrationAllowed", typeof(bool)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiStatus DisallowReason {
            // Returns an IscsiStatus descriptor rooted at "disallowReason". Its Reason getter
            // extends that path, giving the resolver, then "disallowReason", then the resolver,
            // then "reason".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiStatus(this._Provider, this._Path + this._Resolver + "disallowReason"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiDependencyEntityArray Dependency {
            // Leads to IscsiDependencyEntityArray. That container has no indexer, so only its
            // Length can be reached from here.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiDependencyEntityArray(this._Provider, this._Path + this._Resolver + "dependency"); }
         }
      }
      public class IscsiMigrationDependencyArray : global::VmomiSupport.PropertyContainer {
         public IscsiMigrationDependencyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mixes string leaves with nested descriptors, so a caller can choose between a device name
      /// and a path into the full NIC object.
      /// </summary>
      public class IscsiPortInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.IscsiManager.IscsiPortInfo);
         public IscsiPortInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiPortInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiPortInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VnicDevice {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vnicDevice", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic Vnic {
            // Vnic and Pnic return descriptors of other host types, so the path can continue into
            // their members. Their Device siblings stay string leaves.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic(this._Provider, this._Path + this._Resolver + "vnic"); }
         }
         public global::QuabeVia.PropertyPath PnicDevice {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pnicDevice", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic Pnic {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PhysicalNic(this._Provider, this._Path + this._Resolver + "pnic"); }
         }
         public global::QuabeVia.PropertyPath SwitchName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath SwitchUuid {
            // SwitchName and SwitchUuid are separate leaves with wire names "switchName" and
            // "switchUuid".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchUuid", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PortgroupName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PortKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiStatus ComplianceStatus {
            // Uses the same IscsiStatus descriptor as DisallowReason, here rooted at
            // "complianceStatus".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiStatus(this._Provider, this._Path + this._Resolver + "complianceStatus"); }
         }
         public global::QuabeVia.PropertyPath PathStatus_ {
            // Only the C# name carries the trailing underscore. The string still names the server
            // member "pathStatus".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pathStatus", typeof(string)); }
         }
      }
      public class IscsiPortInfoArray : global::VmomiSupport.PropertyContainer {
         public IscsiPortInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Shared by two parent properties, so every status path ends in the one Reason leaf below.
      /// </summary>
      public class IscsiStatus : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.IscsiManager.IscsiStatus);
         public IscsiStatus(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiStatus PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.IscsiStatus(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Reason {
            // Typed as a MethodFaultArray rather than string, so this leaf carries a list of
            // faults.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "reason", typeof(global::QuabeVia.MethodFaultArray)); }
         }
      }
      public class IscsiStatusArray : global::VmomiSupport.PropertyContainer {
         public IscsiStatusArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Container for manager references. Unlike the data arrays, it has a keyed indexer.
   /// </summary>
   public class IscsiManagerArray : global::VmomiSupport.PropertyContainer {
      public IscsiManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Builds the element path from the container path followed by QK(key), with no resolver
      /// between them, unlike named properties. The whole managed object is passed as the key.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager this[global::Vmomi.Host.IscsiManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
