// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AffinityInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.AffinityInfo NewInstance() {
         return (global::Vmomi.Vm.AffinityInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.AffinityInfo));
      }
      protected global::QuabeVia.IntArray mAffinitySet;
      [global::QuabeVia.FilteredAsAttribute("affinitySet")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.IntArray AffinitySet {
         get { return this.mAffinitySet; }
         set { this.mAffinitySet = value; }
      }
   }
}
