// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.ConfigInfo);
      /// <summary>
      /// Member getters elsewhere call this constructor with their own _Provider, so that field
      /// must be a System.Type, passed from parent to child along a chain.
      /// </summary>
      public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.ConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.ConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodConfigInfo PodConfig {
         // Returns a typed mirror rather than a PropertyPath so chaining can go on. For example,
         // PropertyPath.PodConfig hands PodConfigInfo the string _Path + _Resolver + "podConfig",
         // and its Enabled then appends _Resolver + "enabled".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodConfigInfo(this._Provider, this._Path + this._Resolver + "podConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfoArray VmConfig {
         // The list is wrapped in an Array class that offers only Length, so no element members
         // can be chained from here.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfoArray(this._Provider, this._Path + this._Resolver + "vmConfig"); }
      }
   }
   public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Unlike the value paths, no value type is passed for length.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
