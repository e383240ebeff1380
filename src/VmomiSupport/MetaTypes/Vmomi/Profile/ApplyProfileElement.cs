// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   public class ApplyProfileElement : global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfile {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ApplyProfileElement);
      public ApplyProfileElement(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfileElement PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfileElement(MirroredType, ""); }
      }
   }
   public class ApplyProfileElementArray : global::VmomiSupport.PropertyContainer {
      public ApplyProfileElementArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
