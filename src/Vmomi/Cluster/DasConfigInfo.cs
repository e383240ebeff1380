// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Every member is Optional; value types use bool? and int?, so null means unset, distinct from
   /// false or 0.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.DasConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasConfigInfo));
      }
      /// <summary>
      /// Left null by default, so a new instance reports neither true nor false for Enabled or
      /// AdmissionControlEnabled.
      /// </summary>
      protected bool? mEnabled;
      /// <summary>
      /// Held as a string, not as VmMonitoringState;
      /// VmMonitoringState.vmAndAppMonitoring.ToString() gives the matching text
      /// "vmAndAppMonitoring".
      /// </summary>
      protected string mVmMonitoring;
      protected string mHostMonitoring;
      /// <summary>
      /// int? keeps an unset level (null) apart from an explicit 0; reading FailoverLevel.Value
      /// while it is null throws InvalidOperationException.
      /// </summary>
      protected int? mFailoverLevel;
      protected global::Vmomi.Cluster.DasAdmissionControlPolicy mAdmissionControlPolicy;
      protected bool? mAdmissionControlEnabled;
      protected global::Vmomi.Cluster.DasVmSettings mDefaultVmSettings;
      protected global::Vmomi.Option.OptionValueArray mOption;
      /// <summary>
      /// A DatastoreArray of datastore references; HBDatastoreCandidatePolicy below is a separate
      /// string.
      /// </summary>
      protected global::Vmomi.DatastoreArray mHeartbeatDatastore;
      protected string mHBDatastoreCandidatePolicy;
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
      [global::QuabeVia.FilteredAsAttribute("hostMonitoring")]
      [global::QuabeVia.OptionalAttribute()]
      public string HostMonitoring {
         get { return this.mHostMonitoring; }
         set { this.mHostMonitoring = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("failoverLevel")]
      [global::QuabeVia.OptionalAttribute()]
      public int? FailoverLevel {
         get { return this.mFailoverLevel; }
         set { this.mFailoverLevel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("admissionControlPolicy")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasAdmissionControlPolicy AdmissionControlPolicy {
         get { return this.mAdmissionControlPolicy; }
         set { this.mAdmissionControlPolicy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("admissionControlEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AdmissionControlEnabled {
         get { return this.mAdmissionControlEnabled; }
         set { this.mAdmissionControlEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultVmSettings")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasVmSettings DefaultVmSettings {
         get { return this.mDefaultVmSettings; }
         set { this.mDefaultVmSettings = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("option")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionValueArray Option {
         get { return this.mOption; }
         set { this.mOption = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("heartbeatDatastore")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.DatastoreArray HeartbeatDatastore {
         get { return this.mHeartbeatDatastore; }
         set { this.mHeartbeatDatastore = value; }
      }
      /// <summary>
      /// The attribute lowercases only the first letter of the property name, giving
      /// "hBDatastoreCandidatePolicy", not "hbDatastoreCandidatePolicy".
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("hBDatastoreCandidatePolicy")]
      [global::QuabeVia.OptionalAttribute()]
      public string HBDatastoreCandidatePolicy {
         get { return this.mHBDatastoreCandidatePolicy; }
         set { this.mHBDatastoreCandidatePolicy = value; }
      }
      /// <summary>
      /// Has the single member enabled, underlying value 0; no property in this class is typed with
      /// it.
      /// </summary>
      public enum ServiceState {
         enabled,
      }
      /// <summary>
      /// Members take the values 0 to 3 in declaration order; VmMonitoring stores the name, so
      /// reordering would change those numbers but not stored text.
      /// </summary>
      public enum VmMonitoringState {
         vmMonitoringDisabled,
         vmMonitoringOnly,
         vmAndAppMonitoring,
         vmMonitoringPreDisabled,
      }
      /// <summary>
      /// Names usable as HBDatastoreCandidatePolicy text:
      /// HBDatastoreCandidate.allFeasibleDs.ToString() gives "allFeasibleDs".
      /// </summary>
      public enum HBDatastoreCandidate {
         userSelectedDs,
         allFeasibleDs,
         allFeasibleDsWithUserPreference,
      }
   }
}
