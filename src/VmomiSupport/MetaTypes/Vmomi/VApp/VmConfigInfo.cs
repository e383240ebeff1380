// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Has only two members, both containers. They reuse the array types of the vApp info record, so
   /// elements below them are addressed the same way as there.
   /// </summary>
   public class VmConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.VmConfigInfo);
      public VmConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Elements under "property" are picked through PropertyInfoArray's indexer, which uses each
      /// client object's Key.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfoArray Property {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfoArray(this._Provider, this._Path + this._Resolver + "property"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.OvfSectionInfoArray OvfSection {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.OvfSectionInfoArray(this._Provider, this._Path + this._Resolver + "ovfSection"); }
      }
   }
   /// <summary>
   /// Exposes only the length of the list. No element can be addressed through it.
   /// </summary>
   public class VmConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public VmConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
