// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FaultToleranceConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.FaultToleranceConfigInfo NewInstance() {
         return (global::Vmomi.Vm.FaultToleranceConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FaultToleranceConfigInfo));
      }
      protected int mRole;
      protected global::QuabeVia.StringArray mInstanceUuids;
      [global::QuabeVia.FilteredAsAttribute("role")]
      public int Role {
         get { return this.mRole; }
         set { this.mRole = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("instanceUuids")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray InstanceUuids {
         get { return this.mInstanceUuids; }
         set { this.mInstanceUuids = value; }
      }
   }
}
