// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class SharesOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.SharesOption);
      public SharesOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.SharesOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption SharesOption_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "sharesOption"); }
      }
   }
   public class SharesOptionArray : global::VmomiSupport.PropertyContainer {
      public SharesOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
