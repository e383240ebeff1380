// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PosixUserSearchResult : global::Vmomi.UserSearchResult {
      public static new global::Vmomi.PosixUserSearchResult NewInstance() {
         return (global::Vmomi.PosixUserSearchResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.PosixUserSearchResult));
      }
      protected int mId;
      protected bool? mShellAccess;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public int Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("shellAccess")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ShellAccess {
         get { return this.mShellAccess; }
         set { this.mShellAccess = value; }
      }
   }
}
