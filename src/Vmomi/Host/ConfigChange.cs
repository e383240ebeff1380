// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigChange : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.ConfigChange NewInstance() {
         return (global::Vmomi.Host.ConfigChange)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConfigChange));
      }
      public enum Mode {
         modify,
      }
      public enum Operation {
         add,
         edit,
         remove,
      }
   }
}
