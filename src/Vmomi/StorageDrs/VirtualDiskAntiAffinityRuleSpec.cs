// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDiskAntiAffinityRuleSpec : global::Vmomi.Cluster.RuleInfo {
      public static new global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec NewInstance() {
         return (global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec));
      }
      protected global::QuabeVia.IntArray mDiskId;
      [global::QuabeVia.FilteredAsAttribute("diskId")]
      public global::QuabeVia.IntArray DiskId {
         get { return this.mDiskId; }
         set { this.mDiskId = value; }
      }
   }
}
