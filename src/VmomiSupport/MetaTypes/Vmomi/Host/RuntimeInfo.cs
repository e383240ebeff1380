// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Node for runtime info. It is mostly typed leaves, plus two child nodes whose classes live
   /// elsewhere and are built with the same path rule: parent path, then _Resolver, then the field
   /// name.
   /// </summary>
   public class RuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.RuntimeInfo);
      public RuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.RuntimeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.RuntimeInfo(MirroredType, ""); }
      }
      /// <summary>
      /// ConnectionState and PowerState record enum types declared under HostSystem, not under this
      /// node's server type, so the leaf types come from those enums.
      /// </summary>
      public global::QuabeVia.PropertyPath ConnectionState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connectionState", typeof(global::Vmomi.HostSystem.ConnectionState)); }
      }
      public global::QuabeVia.PropertyPath PowerState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "powerState", typeof(global::Vmomi.HostSystem.PowerState)); }
      }
      /// <summary>
      /// Recorded as a plain string rather than an enum, unlike the two state leaves above.
      /// </summary>
      public global::QuabeVia.PropertyPath StandbyMode {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "standbyMode", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath InMaintenanceMode {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "inMaintenanceMode", typeof(bool)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HealthSystemRuntime HealthSystemRuntime {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HealthSystemRuntime(this._Provider, this._Path + this._Resolver + "healthSystemRuntime"); }
      }
      /// <summary>
      /// Returns a node type from the Cluster namespace. The property name differs from its segment
      /// "dasHostState" only in the case of its first letter.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFdmHostState DasHostState {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFdmHostState(this._Provider, this._Path + this._Resolver + "dasHostState"); }
      }
      /// <summary>
      /// DateTime? records that the boot time may be absent, while InMaintenanceMode above is
      /// recorded as non-nullable bool.
      /// </summary>
      public global::QuabeVia.PropertyPath BootTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bootTime", typeof(System.DateTime?)); }
      }
   }
   /// <summary>
   /// Exposes only a length path and has no indexer, so single RuntimeInfo elements cannot be
   /// addressed through it.
   /// </summary>
   public class RuntimeInfoArray : global::VmomiSupport.PropertyContainer {
      public RuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
