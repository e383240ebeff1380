// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NoDiskSpace : global::Vmomi.Fault.FileFault {
      protected internal NoDiskSpace() {
      }
      public NoDiskSpace(string message) : base(message) {
      }
      protected NoDiskSpace(string message, System.Exception inner) : base(message, inner) {
      }
      protected NoDiskSpace(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mDatastore = "";
      [global::QuabeVia.FilteredAsAttribute("datastore")]
      public string Datastore {
         get { return this.mDatastore; }
         set { this.mDatastore = value; }
      }
   }
}
