// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class QuestionInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.QuestionInfo NewInstance() {
         return (global::Vmomi.Vm.QuestionInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.QuestionInfo));
      }
   }
}
