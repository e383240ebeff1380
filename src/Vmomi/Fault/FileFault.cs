// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileFault : global::Vmomi.Fault.VimFault {
      protected internal FileFault() {
      }
      public FileFault(string message) : base(message) {
      }
      protected FileFault(string message, System.Exception inner) : base(message, inner) {
      }
      protected FileFault(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mFile;
      [global::QuabeVia.FilteredAsAttribute("file")]
      [global::QuabeVia.OptionalAttribute()]
      public string File {
         get { return this.mFile; }
         set { this.mFile = value; }
      }
   }
}
