// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors the server type Vmomi.Cluster.DasVmSettings as a path builder. Each accessor returns
   /// a new object whose path is this instance's _Path, then its _Resolver, then the server
   /// property name. Repeated access such as DasVmSettings.PropertyPath.VmToolsMonitoringSettings
   /// therefore keeps lengthening a single string.
   /// </summary>
   public class DasVmSettings : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each mirror class keeps its own private static copy, and GetMyType returns it in place of
      /// the base class's answer.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasVmSettings);
      public DasVmSettings(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root entry point with an empty path, so the first member read adds only _Resolver and that
      /// member's name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmSettings PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasVmSettings(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath RestartPriority_ {
         // A leaf typed as string. The getter builds a fresh PropertyPath on every read, so
         // nothing is cached or shared between callers.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "restartPriority", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IsolationResponse_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "isolationResponse", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmToolsMonitoringSettings VmToolsMonitoringSettings {
         // Returns a typed node rather than a leaf, so members of the nested settings can be
         // chained on. The same _Provider is handed down unchanged.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmToolsMonitoringSettings(this._Provider, this._Path + this._Resolver + "vmToolsMonitoringSettings"); }
      }
   }
   public class DasVmSettingsArray : global::VmomiSupport.PropertyContainer {
      public DasVmSettingsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // The two-argument form is used here, so the length path carries no value type, unlike
         // the typed leaves above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
