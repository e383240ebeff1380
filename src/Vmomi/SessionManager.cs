// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Exposes three remote properties and six remote methods, each as a blocking and an async
   /// overload. The blocking overloads cast InvokePropertyGet or InvokeMethod results, and the
   /// async overloads pass a handler through and return the invocation object.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SessionManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The protected internal constructor stops code outside the assembly, other than subclasses,
      /// from creating the object directly.
      /// </summary>
      protected internal SessionManager() {
      }
      /// <summary>
      /// Reads 'sessionList' remotely and casts the result to UserSessionArray. A null result
      /// passes through, and any other type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("sessionList")]
      public global::Vmomi.UserSessionArray GetSessionList() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.PropertyPath.SessionList);
         return (global::Vmomi.UserSessionArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("sessionList")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSessionList(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.PropertyPath.SessionList);
      }
      /// <summary>
      /// Each call performs a fresh remote read of 'currentSession'; this class holds no field to
      /// cache it.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("currentSession")]
      public global::Vmomi.UserSession GetCurrentSession() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.PropertyPath.CurrentSession);
         return (global::Vmomi.UserSession)rv;
      }
      /// <summary>
      /// Async variant: the PropertyInvocation is returned at once, and the value reaches handler h
      /// instead of a cast.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("currentSession")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCurrentSession(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.PropertyPath.CurrentSession);
      }
      /// <summary>
      /// The 'message' property is cast to string, so a null reply comes back as null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("message")]
      public string GetMessage() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.PropertyPath.Message);
         return (string)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("message")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetMessage(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.PropertyPath.Message);
      }
      /// <summary>
      /// The spec is packed as the only element of the argument array. A null spec is still sent,
      /// as a null element, since nothing here checks it.
      /// </summary>
      public global::Vmomi.SessionManager.GenericServiceTicket AcquireGenericServiceTicket(global::Vmomi.SessionManager.HttpServiceRequestSpec spec) {
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.AcquireGenericServiceTicket, args);
         return (global::Vmomi.SessionManager.GenericServiceTicket)rv;
      }
      /// <summary>
      /// Same single-element packing, with handler h passed ahead of the descriptor to
      /// InvokeMethod.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AcquireGenericServiceTicket(global::Vmomi.SessionManager.HttpServiceRequestSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.AcquireGenericServiceTicket, args);
      }
      /// <summary>
      /// Arguments are packed strictly as userName, password, locale. The locale is marked optional
      /// but still occupies the third slot, so passing null keeps the positions intact; reordering
      /// them would misalign them with the descriptor.
      /// </summary>
      public global::Vmomi.UserSession Login(string userName, string password, [global::QuabeVia.OptionalAttribute()]string locale) {
         object[] args = new object[] {userName, password, locale};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.Login, args);
         return (global::Vmomi.UserSession)rv;
      }
      /// <summary>
      /// The async Login packs the same three values in the same order, while h is kept out of the
      /// array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Login(string userName, string password, [global::QuabeVia.OptionalAttribute()]string locale, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {userName, password, locale};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.Login, args);
      }
      /// <summary>
      /// Any value InvokeMethod returns is discarded, so the blocking Logout only signals
      /// completion by returning or by an exception.
      /// </summary>
      public void Logout() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.Logout, args);
      }
      /// <summary>
      /// The async Logout returns the invocation so the caller can track completion through h.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Logout(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.Logout, args);
      }
      /// <summary>
      /// The result is cast to string, so a reply of another type throws InvalidCastException.
      /// </summary>
      public string AcquireCloneTicket() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.AcquireCloneTicket, args);
         return (string)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AcquireCloneTicket(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.AcquireCloneTicket, args);
      }
      /// <summary>
      /// The whole StringArray goes in as one argument and is not spread into several, so an empty
      /// array is still a single argument.
      /// </summary>
      public void Terminate(global::QuabeVia.StringArray sessionId) {
         object[] args = new object[] {sessionId};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.Terminate, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Terminate(global::QuabeVia.StringArray sessionId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {sessionId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.Terminate, args);
      }
      /// <summary>
      /// The message string is sent as the sole argument, and any result of InvokeMethod is
      /// discarded.
      /// </summary>
      public void UpdateMessage(string message) {
         object[] args = new object[] {message};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.SessionManager.UpdateMessage, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateMessage(string message, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {message};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.SessionManager.UpdateMessage, args);
      }
      /// <summary>
      /// Request spec for AcquireGenericServiceTicket. Url starts as an empty string, not null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HttpServiceRequestSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.SessionManager.HttpServiceRequestSpec NewInstance() {
            return (global::Vmomi.SessionManager.HttpServiceRequestSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.SessionManager.HttpServiceRequestSpec));
         }
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      /// <summary>
      /// Ticket type returned by AcquireGenericServiceTicket; Id starts as an empty string until
      /// set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class GenericServiceTicket : global::Vmomi.DynamicData {
         public static new global::Vmomi.SessionManager.GenericServiceTicket NewInstance() {
            return (global::Vmomi.SessionManager.GenericServiceTicket)global::QuabeVia.DataObject.New(typeof(global::Vmomi.SessionManager.GenericServiceTicket));
         }
         protected string mId = "";
         [global::QuabeVia.FilteredAsAttribute("id")]
         public string Id {
            get { return this.mId; }
            set { this.mId = value; }
         }
      }
   }
   [System.Serializable]
   public class SessionManagerArray : global::QuabeVia.ManagedObjectArray {
      public SessionManagerArray() {
      }
      public SessionManagerArray(int capacity) : base(capacity) {
      }
      public SessionManagerArray(global::Vmomi.SessionManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray and does not check whether each element is a
      /// SessionManager.
      /// </summary>
      public SessionManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a SessionManager[] be used directly wherever this array type is expected.
      /// </summary>
      public static implicit operator SessionManagerArray(global::Vmomi.SessionManager[] rhs) {
         return new SessionManagerArray(rhs);
      }
      /// <summary>
      /// Read-only indexer that hides the base one and casts GetElement's result.
      /// </summary>
      public new global::Vmomi.SessionManager this[int index] {
         get { return (global::Vmomi.SessionManager)GetElement(index); }
      }
      /// <summary>
      /// The object cast binds to the base Append and keeps the call from recursing into itself;
      /// Insert and Remove do the same.
      /// </summary>
      public void Append(global::Vmomi.SessionManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.SessionManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.SessionManager item) {
         Remove((object)item);
      }
   }
}
