// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Data describing one user session: key, user name, full name, login and last-activity times,
   /// and locale. No member carries OptionalAttribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UserSession : global::Vmomi.DynamicData {
      public static new global::Vmomi.UserSession NewInstance() {
         return (global::Vmomi.UserSession)global::QuabeVia.DataObject.New(typeof(global::Vmomi.UserSession));
      }
      /// <summary>
      /// Every string field starts as the empty string, so reading one before assignment yields ""
      /// rather than a null reference.
      /// </summary>
      protected string mKey = "";
      protected string mUserName = "";
      protected string mFullName = "";
      /// <summary>
      /// Both DateTime fields hold default(DateTime), which is DateTime.MinValue, until assigned.
      /// Their Kind is whatever the setter receives, since no conversion happens here.
      /// </summary>
      protected System.DateTime mLoginTime;
      protected System.DateTime mLastActiveTime;
      protected string mLocale = "";
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userName")]
      public string UserName {
         get { return this.mUserName; }
         set { this.mUserName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullName")]
      public string FullName {
         get { return this.mFullName; }
         set { this.mFullName = value; }
      }
      /// <summary>
      /// The getter and setter pass values straight through. No check ties LoginTime to
      /// LastActiveTime, so a last-active time earlier than the login time is stored as given.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("loginTime")]
      public System.DateTime LoginTime {
         get { return this.mLoginTime; }
         set { this.mLoginTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("lastActiveTime")]
      public System.DateTime LastActiveTime {
         get { return this.mLastActiveTime; }
         set { this.mLastActiveTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("locale")]
      public string Locale {
         get { return this.mLocale; }
         set { this.mLocale = value; }
      }
   }
   [System.Serializable]
   public class UserSessionArray : global::QuabeVia.ArrayObject {
      public UserSessionArray() {
      }
      public UserSessionArray(int capacity) : base(capacity) {
      }
      public UserSessionArray(global::Vmomi.UserSession[] c) : base(c) {
      }
      /// <summary>
      /// Each conversion wraps the given UserSession[] in a new UserSessionArray, so an assignment
      /// such as sessions = new[] { s } compiles directly.
      /// </summary>
      public static implicit operator UserSessionArray(global::Vmomi.UserSession[] rhs) {
         return new UserSessionArray(rhs);
      }
      public new global::Vmomi.UserSession this[int index] {
         get { return (global::Vmomi.UserSession)GetElement(index); }
      }
      public void Append(global::Vmomi.UserSession item) {
         // The object cast reaches the inherited Append(object); as Append(item) the call would
         // bind to this method and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.UserSession val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.UserSession item) {
         Remove((object)item);
      }
   }
}
