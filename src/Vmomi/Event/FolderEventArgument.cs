// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FolderEventArgument : global::Vmomi.Event.EntityEventArgument {
      public static new global::Vmomi.Event.FolderEventArgument NewInstance() {
         return (global::Vmomi.Event.FolderEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.FolderEventArgument));
      }
      protected global::Vmomi.Folder mFolder;
      [global::QuabeVia.FilteredAsAttribute("folder")]
      public global::Vmomi.Folder Folder {
         get { return this.mFolder; }
         set { this.mFolder = value; }
      }
   }
}
