// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// One search result: a principal name, an optional full name and a flag separating groups from
   /// users.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UserSearchResult : global::Vmomi.DynamicData {
      /// <summary>
      /// The static new hides the inherited NewInstance. The method asks DataObject.New for an
      /// instance of this exact type and returns it already cast.
      /// </summary>
      public static new global::Vmomi.UserSearchResult NewInstance() {
         return (global::Vmomi.UserSearchResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.UserSearchResult));
      }
      /// <summary>
      /// The principal has no OptionalAttribute and starts as the empty string. The optional full
      /// name starts null, so an unset full name stays distinguishable from an empty one.
      /// </summary>
      protected string mPrincipal = "";
      protected string mFullName;
      /// <summary>
      /// Group is a plain bool, so it reads false until assigned and has no separate unset state.
      /// </summary>
      protected bool mGroup;
      [global::QuabeVia.FilteredAsAttribute("principal")]
      public string Principal {
         get { return this.mPrincipal; }
         set { this.mPrincipal = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullName")]
      [global::QuabeVia.OptionalAttribute()]
      public string FullName {
         get { return this.mFullName; }
         set { this.mFullName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("group")]
      public bool Group {
         get { return this.mGroup; }
         set { this.mGroup = value; }
      }
   }
   [System.Serializable]
   public class UserSearchResultArray : global::QuabeVia.ArrayObject {
      public UserSearchResultArray() {
      }
      public UserSearchResultArray(int capacity) : base(capacity) {
      }
      public UserSearchResultArray(global::Vmomi.UserSearchResult[] c) : base(c) {
      }
      public static implicit operator UserSearchResultArray(global::Vmomi.UserSearchResult[] rhs) {
         return new UserSearchResultArray(rhs);
      }
      public new global::Vmomi.UserSearchResult this[int index] {
         get { return (global::Vmomi.UserSearchResult)GetElement(index); }
      }
      public void Append(global::Vmomi.UserSearchResult item) {
         // Casting to object selects the inherited Append(object) instead of recursing into this
         // overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.UserSearchResult val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.UserSearchResult item) {
         Remove((object)item);
      }
   }
}
