// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Its one remote operation, QueryServiceEndpointList, does no local work: it is routed through
   /// the inherited InvokeMethod together with a method descriptor taken from MetaTypes.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ServiceDirectory : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The protected internal constructor stops code outside this assembly from creating the
      /// object directly, except through subclasses.
      /// </summary>
      protected internal ServiceDirectory() {
      }
      /// <summary>
      /// Blocking form: it packs an empty argument array, passes the descriptor to InvokeMethod and
      /// casts what comes back. A null result passes through the cast, while an object of any other
      /// type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.ServiceDirectory.ServiceEndpointArray QueryServiceEndpointList() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory.QueryServiceEndpointList, args);
         return (global::Vmomi.ServiceDirectory.ServiceEndpointArray)rv;
      }
      /// <summary>
      /// Async form of the same call: it hands the handler h to InvokeMethod and returns the
      /// MethodInvocation at once, with no cast of a result.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryServiceEndpointList(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ServiceDirectory.QueryServiceEndpointList, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ServiceEndpoint : global::Vmomi.DynamicData {
         public static new global::Vmomi.ServiceDirectory.ServiceEndpoint NewInstance() {
            return (global::Vmomi.ServiceDirectory.ServiceEndpoint)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ServiceDirectory.ServiceEndpoint));
         }
         /// <summary>
         /// InstanceUuid, Protocol and Url start as empty strings, not null. Protocol is held as a
         /// plain string and not as ServiceProtocol, so any text can be stored in it.
         /// </summary>
         protected string mInstanceUuid = "";
         protected string mProtocol = "";
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("instanceUuid")]
         public string InstanceUuid {
            get { return this.mInstanceUuid; }
            set { this.mInstanceUuid = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("protocol")]
         public string Protocol {
            get { return this.mProtocol; }
            set { this.mProtocol = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      /// <summary>
      /// Typed view over ArrayObject: every member below casts or boxes and then defers to the base
      /// storage.
      /// </summary>
      [System.Serializable]
      public class ServiceEndpointArray : global::QuabeVia.ArrayObject {
         public ServiceEndpointArray() {
         }
         public ServiceEndpointArray(int capacity) : base(capacity) {
         }
         public ServiceEndpointArray(global::Vmomi.ServiceDirectory.ServiceEndpoint[] c) : base(c) {
         }
         /// <summary>
         /// Lets a ServiceEndpoint[] be passed wherever this array type is expected, by way of the
         /// array constructor.
         /// </summary>
         public static implicit operator ServiceEndpointArray(global::Vmomi.ServiceDirectory.ServiceEndpoint[] rhs) {
            return new ServiceEndpointArray(rhs);
         }
         /// <summary>
         /// The indexer is read-only and hides the base indexer. It casts whatever GetElement
         /// returns to ServiceEndpoint.
         /// </summary>
         public new global::Vmomi.ServiceDirectory.ServiceEndpoint this[int index] {
            get { return (global::Vmomi.ServiceDirectory.ServiceEndpoint)GetElement(index); }
         }
         /// <summary>
         /// Casting the item to object makes the call bind to the base Append(object). Without the
         /// cast, the call would resolve to this same overload and recurse without end; Insert and
         /// Remove below rely on the same cast.
         /// </summary>
         public void Append(global::Vmomi.ServiceDirectory.ServiceEndpoint item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.ServiceDirectory.ServiceEndpoint val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.ServiceDirectory.ServiceEndpoint item) {
            Remove((object)item);
         }
      }
      public enum ServiceProtocol {
         vim,
      }
   }
   [System.Serializable]
   public class ServiceDirectoryArray : global::QuabeVia.ManagedObjectArray {
      public ServiceDirectoryArray() {
      }
      public ServiceDirectoryArray(int capacity) : base(capacity) {
      }
      public ServiceDirectoryArray(global::Vmomi.ServiceDirectory[] c) : base(c) {
      }
      /// <summary>
      /// Copies any ICollection of ManagedObject into an array with Enumerable.ToArray. This
      /// constructor does not check element types, so an element that is not a ServiceDirectory
      /// only fails later, when the indexer casts it.
      /// </summary>
      public ServiceDirectoryArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ServiceDirectoryArray(global::Vmomi.ServiceDirectory[] rhs) {
         return new ServiceDirectoryArray(rhs);
      }
      /// <summary>
      /// Read-only typed indexer that casts GetElement's result to ServiceDirectory.
      /// </summary>
      public new global::Vmomi.ServiceDirectory this[int index] {
         get { return (global::Vmomi.ServiceDirectory)GetElement(index); }
      }
      /// <summary>
      /// The object casts in Append, Insert and Remove route each call to the base overload and not
      /// back into itself.
      /// </summary>
      public void Append(global::Vmomi.ServiceDirectory item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ServiceDirectory val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ServiceDirectory item) {
         Remove((object)item);
      }
   }
}
