// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Action {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SendEmailAction : global::Vmomi.Action.Action {
      public static new global::Vmomi.Action.SendEmailAction NewInstance() {
         return (global::Vmomi.Action.SendEmailAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Action.SendEmailAction));
      }
      protected string mToList = "";
      [global::QuabeVia.FilteredAsAttribute("toList")]
      public string ToList {
         get { return this.mToList; }
         set { this.mToList = value; }
      }
   }
}
