// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class SharesInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Shared by every instance and returned by GetMyType. Inside this namespace a bare Vmomi
      /// resolves to VmomiSupport.MetaTypes.Vmomi, so typeof(Vmomi.SharesInfo) would name this
      /// mirror class itself; the global:: prefix is what reaches the API type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.SharesInfo);
      public SharesInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.SharesInfo PropertyPath {
         // Root entry point: it hands MirroredType and an empty path string to the constructor.
         // Shares read on any instance then builds _Path + _Resolver + "shares", and every read
         // allocates a new object.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SharesInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Shares {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "shares", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Level_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "level", typeof(global::Vmomi.SharesInfo.Level)); }
      }
   }
   public class SharesInfoArray : global::VmomiSupport.PropertyContainer {
      public SharesInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
