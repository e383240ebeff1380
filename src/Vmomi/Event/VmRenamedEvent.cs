// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmRenamedEvent : global::Vmomi.Event.VmEvent {
      public static new global::Vmomi.Event.VmRenamedEvent NewInstance() {
         return (global::Vmomi.Event.VmRenamedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.VmRenamedEvent));
      }
      protected string mOldName = "";
      [global::QuabeVia.FilteredAsAttribute("oldName")]
      public string OldName {
         get { return this.mOldName; }
         set { this.mOldName = value; }
      }
      protected string mNewName = "";
      [global::QuabeVia.FilteredAsAttribute("newName")]
      public string NewName {
         get { return this.mNewName; }
         set { this.mNewName = value; }
      }
   }
}
