// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// VM flag settings, all optional. Booleans are bool?, so null means "not given". Four
   /// choice-valued settings are strings, with enums of the bare names beside them.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FlagInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.FlagInfo NewInstance() {
         return (global::Vmomi.Vm.FlagInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.FlagInfo));
      }
      /// <summary>
      /// Every field here is nullable or a reference, so a new FlagInfo reads null for all ten
      /// properties.
      /// </summary>
      protected bool? mDisableAcceleration;
      protected bool? mEnableLogging;
      /// <summary>
      /// The underscore keeps this property from clashing with the nested HtSharing enum, since one
      /// class cannot declare both under the same name. MonitorType_, VirtualExecUsage_ and
      /// VirtualMmuUsage_ follow the same rule.
      /// </summary>
      protected string mHtSharing_;
      protected string mMonitorType_;
      protected bool? mRecordReplayEnabled;
      protected bool? mRunWithDebugInfo;
      protected bool? mSnapshotDisabled;
      /// <summary>
      /// No underscore is needed here, because the nested enum is named PowerOffBehavior and not
      /// SnapshotPowerOffBehavior.
      /// </summary>
      protected string mSnapshotPowerOffBehavior;
      protected string mVirtualExecUsage_;
      protected string mVirtualMmuUsage_;
      [global::QuabeVia.FilteredAsAttribute("disableAcceleration")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? DisableAcceleration {
         get { return this.mDisableAcceleration; }
         set { this.mDisableAcceleration = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enableLogging")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? EnableLogging {
         get { return this.mEnableLogging; }
         set { this.mEnableLogging = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("htSharing")]
      [global::QuabeVia.OptionalAttribute()]
      public string HtSharing_ {
         get { return this.mHtSharing_; }
         set { this.mHtSharing_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("monitorType")]
      [global::QuabeVia.OptionalAttribute()]
      public string MonitorType_ {
         get { return this.mMonitorType_; }
         set { this.mMonitorType_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recordReplayEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? RecordReplayEnabled {
         get { return this.mRecordReplayEnabled; }
         set { this.mRecordReplayEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("runWithDebugInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? RunWithDebugInfo {
         get { return this.mRunWithDebugInfo; }
         set { this.mRunWithDebugInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("snapshotDisabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? SnapshotDisabled {
         get { return this.mSnapshotDisabled; }
         set { this.mSnapshotDisabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("snapshotPowerOffBehavior")]
      [global::QuabeVia.OptionalAttribute()]
      public string SnapshotPowerOffBehavior {
         get { return this.mSnapshotPowerOffBehavior; }
         set { this.mSnapshotPowerOffBehavior = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualExecUsage")]
      [global::QuabeVia.OptionalAttribute()]
      public string VirtualExecUsage_ {
         get { return this.mVirtualExecUsage_; }
         set { this.mVirtualExecUsage_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualMmuUsage")]
      [global::QuabeVia.OptionalAttribute()]
      public string VirtualMmuUsage_ {
         get { return this.mVirtualMmuUsage_; }
         set { this.mVirtualMmuUsage_ = value; }
      }
      public enum HtSharing {
         any,
         none,
         /// <summary>
         /// The @ lets the keyword internal be used as a member name. ToString() still gives
         /// "internal", and Enum.Parse(typeof(HtSharing), "internal") gives this value, 2.
         /// </summary>
         @internal,
      }
      public enum MonitorType {
         monitorTypeDebug,
         monitorTypeRelease,
         monitorTypeStats,
      }
      public enum PowerOffBehavior {
         powerOff,
         revert,
         ask,
      }
      /// <summary>
      /// The strings are not bound to this enum, so callers convert them. For example,
      /// Enum.Parse(typeof(VirtualExecUsage), "hvAuto") gives value 3, and VirtualMmuUsage has the
      /// same first three names as this enum.
      /// </summary>
      public enum VirtualExecUsage {
         automatic,
         on,
         off,
         hvAuto,
         hvOn,
      }
      public enum VirtualMmuUsage {
         automatic,
         on,
         off,
      }
   }
}
