// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GeneralEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.GeneralEvent NewInstance() {
         return (global::Vmomi.Event.GeneralEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.GeneralEvent));
      }
      protected string mMessage = "";
      [global::QuabeVia.FilteredAsAttribute("message")]
      public string Message {
         get { return this.mMessage; }
         set { this.mMessage = value; }
      }
   }
}
