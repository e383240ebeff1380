// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TargetInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.TargetInfo NewInstance() {
         return (global::Vmomi.Vm.TargetInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.TargetInfo));
      }
      protected string mName = "";
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
}
