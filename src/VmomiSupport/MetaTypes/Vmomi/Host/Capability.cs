// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Describes the server's capability data as a tree of property paths and holds no values of its
   /// own. Each getter returns a new object whose path is this object's _Path, then _Resolver, then
   /// the server-side property name. For example, Capability.PropertyPath.IpmiSupported starts from
   /// the empty root path and yields the resolver text followed by "ipmiSupported". Under a parent
   /// path P, the same getter yields P, the resolver, then "ipmiSupported".
   /// </summary>
   public class Capability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The server type this meta type mirrors. GetMyType returns it, and the static root passes
      /// it to the constructor as the type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.Capability);
      /// <summary>
      /// pt is a type and pp is the path built so far. Getters in other meta types call this
      /// constructor with their own _Provider and their extended path.
      /// </summary>
      public Capability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root entry point, built with an empty path, so any chain started here begins with the
      /// resolver text and the first property name. Each read allocates a new instance, so two
      /// reads never return the same reference.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.Capability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Capability(MirroredType, ""); }
      }
      /// <summary>
      /// The string literal is the wire name that the path addresses. Renaming the C# property
      /// leaves the path unchanged, but editing the literal changes what is addressed. The third
      /// argument records the value type, plain bool here.
      /// </summary>
      public global::QuabeVia.PropertyPath BackgroundSnapshotsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "backgroundSnapshotsSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath CpuMemoryResourceConfigurationSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuMemoryResourceConfigurationSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath FirewallIpRulesSupported {
         // Declared as bool? unlike most of its neighbours, so the recorded value type admits
         // null. Keep this type in step with the server field when editing.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "firewallIpRulesSupported", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath IpmiSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ipmiSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath IscsiSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "iscsiSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath LocalSwapDatastoreSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "localSwapDatastoreSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath MaintenanceModeSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maintenanceModeSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath RebootSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rebootSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath RecursiveResourcePoolsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recursiveResourcePoolsSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath ServicePackageInfoSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "servicePackageInfoSupported", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath ShutdownSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "shutdownSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath StandbySupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "standbySupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SupportedVmfsMajorVersion {
         // Typed as IntArray, so this one leaf addresses the whole integer list rather than a
         // container with members of its own.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedVmfsMajorVersion", typeof(global::QuabeVia.IntArray)); }
      }
      public global::QuabeVia.PropertyPath VirtualExecUsageSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualExecUsageSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath VmDirectPathGen2Supported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2Supported", typeof(bool)); }
      }
      /// <summary>
      /// The C# name ends in an underscore but the wire name does not. The path is built only from
      /// the literal.
      /// </summary>
      public global::QuabeVia.PropertyPath VmDirectPathGen2UnsupportedReason_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2UnsupportedReason", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath VmDirectPathGen2UnsupportedReasonExtended {
         // Typed as a single string, while the sibling above with the shorter name is a
         // StringArray.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmDirectPathGen2UnsupportedReasonExtended", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FtSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ftSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath VmfsDatastoreMountCapable {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmfsDatastoreMountCapable", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath VmotionSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmotionSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath StorageVMotionSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "storageVMotionSupported", typeof(bool)); }
      }
   }
   /// <summary>
   /// Array containers derive from PropertyContainer, not DynamicData, and expose only Length. They
   /// have no static root and no GetMyType override, so element members cannot be reached through
   /// them.
   /// </summary>
   public class CapabilityArray : global::VmomiSupport.PropertyContainer {
      public CapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Uses the two-argument PropertyPath form, so no value type is recorded, unlike the typed
         // leaves above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
