// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirror of Vmomi.Cluster.DasConfigInfo, reached from both ConfigInfoEx.DasConfig and
   /// ConfigSpecEx.DasConfig, so any path built below here serves either root.
   /// </summary>
   public class DasConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasConfigInfo);
      public DasConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // enabled is tagged with bool?, as is admissionControlEnabled, whereas
         // Capability.UserShellAccessSupported passes plain bool.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath VmMonitoring {
         // vmMonitoring and hostMonitoring are plain string leaves, so no meta type hangs below
         // them.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmMonitoring", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath HostMonitoring {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostMonitoring", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FailoverLevel {
         // failoverLevel is tagged int?, unlike the non-nullable int slot counts in
         // DasFailoverLevelAdvancedRuntimeInfo.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "failoverLevel", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlPolicy AdmissionControlPolicy {
         // Nests into the DasAdmissionControlPolicy meta type under admissionControlPolicy, so
         // policy members chain from here.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlPolicy(this._Provider, this._Path + this._Resolver + "admissionControlPolicy"); }
      }
      public global::QuabeVia.PropertyPath AdmissionControlEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "admissionControlEnabled", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmSettings DefaultVmSettings {
         // Both defaultVmSettings and DasVmConfigInfo.DasSettings return DasVmSettings, so the
         // same member paths apply below either.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmSettings(this._Provider, this._Path + this._Resolver + "defaultVmSettings"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray Option {
         // The option list comes from the OptionValueArray container in the Option namespace.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray(this._Provider, this._Path + this._Resolver + "option"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray HeartbeatDatastore {
         // heartbeatDatastore is a DatastoreArray container, not a single Datastore node.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "heartbeatDatastore"); }
      }
      public global::QuabeVia.PropertyPath HBDatastoreCandidatePolicy {
         // The segment is spelled hBDatastoreCandidatePolicy, with a capital B after a lowercase
         // h, and is joined into the path exactly as written.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hBDatastoreCandidatePolicy", typeof(string)); }
      }
   }
   /// <summary>
   /// Only length is exposed.
   /// </summary>
   public class DasConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public DasConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
