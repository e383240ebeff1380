// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps a PosixUserSearchResult, adding two leaf paths to whatever UserSearchResult already
   /// exposes.
   /// </summary>
   public class PosixUserSearchResult : global::VmomiSupport.MetaTypes.Vmomi.UserSearchResult {
      private static System.Type MirroredType = typeof(global::Vmomi.PosixUserSearchResult);
      public PosixUserSearchResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.PosixUserSearchResult PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.PosixUserSearchResult(MirroredType, ""); }
      }
      /// <summary>
      /// Id is a non-nullable int, while ShellAccess below is bool?, so only the latter path
      /// carries a nullable type.
      /// </summary>
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath ShellAccess {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "shellAccess", typeof(bool?)); }
      }
   }
   /// <summary>
   /// Exposes only Length, with no indexer to reach single results.
   /// </summary>
   public class PosixUserSearchResultArray : global::VmomiSupport.PropertyContainer {
      public PosixUserSearchResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
