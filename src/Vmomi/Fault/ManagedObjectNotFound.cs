// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ManagedObjectNotFound : global::QuabeVia.RuntimeFault {
      protected internal ManagedObjectNotFound() {
      }
      public ManagedObjectNotFound(string message) : base(message) {
      }
      protected ManagedObjectNotFound(string message, System.Exception inner) : base(message, inner) {
      }
      protected ManagedObjectNotFound(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected global::QuabeVia.ManagedObject mObj;
      [global::QuabeVia.FilteredAsAttribute("obj")]
      public global::QuabeVia.ManagedObject Obj {
         get { return this.mObj; }
         set { this.mObj = value; }
      }
   }
}
