// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Every getter is a leaf. The type argument records each value's type: string for Key,
   /// UserName, FullName and Locale, and DateTime for the two times.
   /// </summary>
   public class UserSession : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.UserSession);
      public UserSession(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.UserSession PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserSession(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath UserName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FullName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LoginTime {
         // Records System.DateTime, which is non-nullable, unlike the int? and bool? leaves used
         // elsewhere in this code.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "loginTime", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath LastActiveTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lastActiveTime", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath Locale {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "locale", typeof(string)); }
      }
   }
   public class UserSessionArray : global::VmomiSupport.PropertyContainer {
      public UserSessionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Indexes by the session's Key member, not by the session object as UserDirectoryArray does.
      /// A null key throws NullReferenceException at key.Key before QK is called.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.UserSession this[global::Vmomi.UserSession key] {
         // The path is _Path followed directly by QK(key.Key). From a root with an empty path,
         // that is just the result of QK, with no _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserSession(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
