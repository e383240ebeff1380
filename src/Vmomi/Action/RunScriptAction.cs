// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RunScriptAction : global::Vmomi.Action.Action {
      public static new global::Vmomi.Action.RunScriptAction NewInstance() {
         return (global::Vmomi.Action.RunScriptAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.RunScriptAction));
      }
      protected string mScript = "";
      [global::QuabeVia.FilteredAsAttribute("script")]
      public string Script {
         get { return this.mScript; }
         set { this.mScript = value; }
      }
   }
}
