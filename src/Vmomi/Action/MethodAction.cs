// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MethodAction : global::Vmomi.Action.Action {
      public static new global::Vmomi.Action.MethodAction NewInstance() {
         return (global::Vmomi.Action.MethodAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.MethodAction));
      }
      protected global::QuabeVia.MethodName mName;
      protected global::Vmomi.Action.MethodActionArgumentArray mArgument;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public global::QuabeVia.MethodName Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("argument")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Action.MethodActionArgumentArray Argument {
         get { return this.mArgument; }
         set { this.mArgument = value; }
      }
   }
}
