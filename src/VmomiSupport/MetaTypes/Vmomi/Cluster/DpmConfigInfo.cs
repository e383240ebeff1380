// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.DpmConfigInfo. Like the other mirrors, it only composes path strings
   /// and never reads a value itself.
   /// </summary>
   public class DpmConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DpmConfigInfo);
      public DpmConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmConfigInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // The nullable bool? type lets an absent enabled flag be held as null, apart from false.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath DefaultDpmBehavior {
         // Typed by the nullable DpmBehavior enum nested in the mirrored class.
         // DpmHostConfigInfo.Behavior declares the same enum, so host and cluster values share one
         // type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultDpmBehavior", typeof(global::Vmomi.Cluster.DpmConfigInfo.DpmBehavior?)); }
      }
      public global::QuabeVia.PropertyPath HostPowerActionRate {
         // Declared as int?, so a missing rate maps to null rather than to 0.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostPowerActionRate", typeof(int?)); }
      }
   }
   /// <summary>
   /// Container for a list of these settings. Only its length is addressable here, since there is
   /// no indexer.
   /// </summary>
   public class DpmConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public DpmConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
