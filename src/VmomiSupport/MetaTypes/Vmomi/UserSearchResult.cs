// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives from DynamicData like the other data types here. All three getters are leaves that
   /// end the path.
   /// </summary>
   public class UserSearchResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.UserSearchResult);
      public UserSearchResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.UserSearchResult PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserSearchResult(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Principal {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "principal", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FullName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Group {
         // Typed as plain bool, not the bool? that several other flags in this code use, so the
         // value type recorded for this path is non-nullable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "group", typeof(bool)); }
      }
   }
   /// <summary>
   /// Has no indexer, so elements of a result array can't be chosen by key through this class.
   /// </summary>
   public class UserSearchResultArray : global::VmomiSupport.PropertyContainer {
      public UserSearchResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
