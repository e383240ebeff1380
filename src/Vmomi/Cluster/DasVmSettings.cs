// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Per-VM DAS settings as two strings plus a VmToolsMonitoringSettings object, all Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasVmSettings : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasVmSettings NewInstance() {
         return (global::Vmomi.Cluster.DasVmSettings)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasVmSettings));
      }
      /// <summary>
      /// The underscore keeps the property from clashing with the nested RestartPriority enum; the
      /// attribute keeps "restartPriority".
      /// </summary>
      protected string mRestartPriority_;
      protected string mIsolationResponse_;
      protected global::Vmomi.Cluster.VmToolsMonitoringSettings mVmToolsMonitoringSettings;
      [global::QuabeVia.FilteredAsAttribute("restartPriority")]
      [global::QuabeVia.OptionalAttribute()]
      public string RestartPriority_ {
         get { return this.mRestartPriority_; }
         set { this.mRestartPriority_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("isolationResponse")]
      [global::QuabeVia.OptionalAttribute()]
      public string IsolationResponse_ {
         get { return this.mIsolationResponse_; }
         set { this.mIsolationResponse_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmToolsMonitoringSettings")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.VmToolsMonitoringSettings VmToolsMonitoringSettings {
         get { return this.mVmToolsMonitoringSettings; }
         set { this.mVmToolsMonitoringSettings = value; }
      }
      /// <summary>
      /// Names for RestartPriority_ text; as enum values disabled is 0 and clusterRestartPriority
      /// is 4.
      /// </summary>
      public enum RestartPriority {
         disabled,
         low,
         medium,
         high,
         clusterRestartPriority,
      }
      /// <summary>
      /// IsolationResponse_ is a string, so IsolationResponse.powerOff.ToString() supplies the text
      /// "powerOff".
      /// </summary>
      public enum IsolationResponse {
         none,
         powerOff,
         clusterIsolationResponse,
         useClusterDefault,
      }
   }
}
