// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ResourceInUse : global::Vmomi.Fault.VimFault {
      protected internal ResourceInUse() {
      }
      public ResourceInUse(string message) : base(message) {
      }
      protected ResourceInUse(string message, System.Exception inner) : base(message, inner) {
      }
      protected ResourceInUse(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      protected string mType;
      protected string mName;
      [global::QuabeVia.FilteredAsAttribute("type")]
      [global::QuabeVia.OptionalAttribute()]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
}
