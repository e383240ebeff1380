// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostPowerAction : global::Vmomi.Cluster.Action {
      public static new global::Vmomi.Cluster.HostPowerAction NewInstance() {
         return (global::Vmomi.Cluster.HostPowerAction)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.HostPowerAction));
      }
      protected string mOperationType_ = "";
      [global::QuabeVia.FilteredAsAttribute("operationType")]
      public string OperationType_ {
         get { return this.mOperationType_; }
         set { this.mOperationType_ = value; }
      }
      public enum OperationType {
         powerOn,
      }
   }
}
