// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   public class OvfSectionInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.OvfSectionInfo);
      public OvfSectionInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.OvfSectionInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.OvfSectionInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Contents {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "contents", typeof(string)); }
      }
   }
   public class OvfSectionInfoArray : global::VmomiSupport.PropertyContainer {
      public OvfSectionInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
