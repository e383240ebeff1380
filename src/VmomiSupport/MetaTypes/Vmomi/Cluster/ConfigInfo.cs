// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.ConfigInfo);
      public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasConfigInfo(this._Provider, this._Path + this._Resolver + "dasConfig"); }
      }
   }
   public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
