// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Ext {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ManagedByInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Ext.ManagedByInfo NewInstance() {
         return (global::Vmomi.Ext.ManagedByInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Ext.ManagedByInfo));
      }
      protected string mExtensionKey = "";
      [global::QuabeVia.FilteredAsAttribute("extensionKey")]
      public string ExtensionKey {
         get { return this.mExtensionKey; }
         set { this.mExtensionKey = value; }
      }
   }
}
