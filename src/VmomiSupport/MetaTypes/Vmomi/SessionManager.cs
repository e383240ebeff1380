// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds paths into the session manager; the static constructor resolves six method names, and
   /// the getters lead to the session list, the current session and the message, with two nested
   /// record builders.
   /// </summary>
   public class SessionManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.SessionManager);
      /// <summary>
      /// All six fields are null until the static constructor assigns them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AcquireGenericServiceTicket = null;
      public static readonly global::QuabeVia.MethodName Login = null;
      public static readonly global::QuabeVia.MethodName Logout = null;
      public static readonly global::QuabeVia.MethodName AcquireCloneTicket = null;
      public static readonly global::QuabeVia.MethodName Terminate = null;
      public static readonly global::QuabeVia.MethodName UpdateMessage = null;
      public SessionManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.SessionManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SessionManager(MirroredType, ""); }
      }
      static SessionManager() {
         // A single provider over the session manager type serves every lookup; each call passes
         // the method name twice and assigns its readonly field.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AcquireGenericServiceTicket = mnp["AcquireGenericServiceTicket", "AcquireGenericServiceTicket"];
         Login = mnp["Login", "Login"];
         Logout = mnp["Logout", "Logout"];
         AcquireCloneTicket = mnp["AcquireCloneTicket", "AcquireCloneTicket"];
         Terminate = mnp["Terminate", "Terminate"];
         UpdateMessage = mnp["UpdateMessage", "UpdateMessage"];
      }
      /// <summary>
      /// SessionList returns the UserSessionArray builder while CurrentSession returns a single
      /// UserSession builder, so only the list can be indexed or measured with Length.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.UserSessionArray SessionList {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserSessionArray(this._Provider, this._Path + this._Resolver + "sessionList"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.UserSession CurrentSession {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.UserSession(this._Provider, this._Path + this._Resolver + "currentSession"); }
      }
      /// <summary>
      /// Message is a string leaf at the end of the path.
      /// </summary>
      public global::QuabeVia.PropertyPath Message {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "message", typeof(string)); }
      }
      /// <summary>
      /// Nested request spec builder; its private MirroredType hides the outer field inside this
      /// class, so GetMyType reports the nested type.
      /// </summary>
      public class HttpServiceRequestSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.SessionManager.HttpServiceRequestSpec);
         public HttpServiceRequestSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Reached as SessionManager.HttpServiceRequestSpec.PropertyPath, this roots an empty path
         /// at the spec type.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.SessionManager.HttpServiceRequestSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.SessionManager.HttpServiceRequestSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Url is the spec's only member here, a string leaf.
         /// </summary>
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      /// <summary>
      /// Array of request specs, with Length only and no indexer.
      /// </summary>
      public class HttpServiceRequestSpecArray : global::VmomiSupport.PropertyContainer {
         public HttpServiceRequestSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested ticket builder, shadowing MirroredType in the same way, so its paths are rooted at
      /// the ticket type.
      /// </summary>
      public class GenericServiceTicket : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.SessionManager.GenericServiceTicket);
         public GenericServiceTicket(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.SessionManager.GenericServiceTicket PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.SessionManager.GenericServiceTicket(MirroredType, ""); }
         }
         /// <summary>
         /// Id is a string leaf.
         /// </summary>
         public global::QuabeVia.PropertyPath Id {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
         }
      }
      /// <summary>
      /// Array of tickets, with Length only.
      /// </summary>
      public class GenericServiceTicketArray : global::VmomiSupport.PropertyContainer {
         public GenericServiceTicketArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class SessionManagerArray : global::VmomiSupport.PropertyContainer {
      public SessionManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.SessionManager this[global::Vmomi.SessionManager key] {
         // Appends QK(key) with no resolver and returns a session manager builder, so a path can
         // continue into that manager's members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.SessionManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
