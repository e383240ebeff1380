// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Seven optional settings, each nullable. An unset interval or count reads null rather than 0,
   /// and an unset flag reads null rather than false.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmToolsMonitoringSettings : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the inherited factory and casts what DataObject.New builds for this type.
      /// </summary>
      public static new global::Vmomi.Cluster.VmToolsMonitoringSettings NewInstance() {
         return (global::Vmomi.Cluster.VmToolsMonitoringSettings)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.VmToolsMonitoringSettings));
      }
      protected bool? mEnabled;
      /// <summary>
      /// VmMonitoring is free text; this type does not check it against any set of allowed values.
      /// </summary>
      protected string mVmMonitoring;
      protected bool? mClusterSettings;
      /// <summary>
      /// These four int? values carry no unit or range here. Nothing in this type validates them,
      /// so zero or negative numbers are stored unchanged.
      /// </summary>
      protected int? mFailureInterval;
      protected int? mMinUpTime;
      protected int? mMaxFailures;
      protected int? mMaxFailureWindow;
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmMonitoring")]
      [global::QuabeVia.OptionalAttribute()]
      public string VmMonitoring {
         get { return this.mVmMonitoring; }
         set { this.mVmMonitoring = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("clusterSettings")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ClusterSettings {
         get { return this.mClusterSettings; }
         set { this.mClusterSettings = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("failureInterval")]
      [global::QuabeVia.OptionalAttribute()]
      public int? FailureInterval {
         get { return this.mFailureInterval; }
         set { this.mFailureInterval = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("minUpTime")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MinUpTime {
         get { return this.mMinUpTime; }
         set { this.mMinUpTime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maxFailures")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MaxFailures {
         get { return this.mMaxFailures; }
         set { this.mMaxFailures = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maxFailureWindow")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MaxFailureWindow {
         get { return this.mMaxFailureWindow; }
         set { this.mMaxFailureWindow = value; }
      }
   }
}
