// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.OvfConsumer {
   public class OvfSection : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.OvfConsumer.OvfSection);
      public OvfSection(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OvfSection PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OvfSection(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Xml {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "xml", typeof(string)); }
      }
   }
   public class OvfSectionArray : global::VmomiSupport.PropertyContainer {
      public OvfSectionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
