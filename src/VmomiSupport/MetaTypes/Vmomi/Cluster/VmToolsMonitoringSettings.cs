// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Builds paths for the VM tools monitoring settings data type. Every member is a scalar leaf,
   /// so no chain goes deeper than one segment below this object.
   /// </summary>
   public class VmToolsMonitoringSettings : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.VmToolsMonitoringSettings);
      public VmToolsMonitoringSettings(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmToolsMonitoringSettings PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmToolsMonitoringSettings(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // Enabled and ClusterSettings are declared as bool?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath VmMonitoring {
         // This is a plain string leaf, not an enum type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmMonitoring", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ClusterSettings {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "clusterSettings", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath FailureInterval {
         // FailureInterval, MinUpTime, MaxFailures and MaxFailureWindow are all declared as int?,
         // unlike the non-nullable int leaves elsewhere, such as Recommendation.Rating.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "failureInterval", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath MinUpTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "minUpTime", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath MaxFailures {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxFailures", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath MaxFailureWindow {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxFailureWindow", typeof(int?)); }
      }
   }
   /// <summary>
   /// This wrapper has no indexer and exposes only Length.
   /// </summary>
   public class VmToolsMonitoringSettingsArray : global::VmomiSupport.PropertyContainer {
      public VmToolsMonitoringSettingsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
