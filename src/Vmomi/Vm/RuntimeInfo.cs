// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Plain data holder: every property below reads and writes its protected field directly, with
   /// no validation or defaults beyond the field initialisers, so whatever a caller or deserialiser
   /// stores comes back unchanged. Each FilteredAs string is the lower-camel form of its property
   /// name, and the nested DasProtectionState follows the same pattern.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RuntimeInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the inherited NewInstance with a version typed to this class: it asks DataObject.New
      /// for exactly this type and casts the result, so the cast throws InvalidCastException if New
      /// ever returns an object of another type.
      /// </summary>
      public static new global::Vmomi.Vm.RuntimeInfo NewInstance() {
         return (global::Vmomi.Vm.RuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.RuntimeInfo));
      }
      /// <summary>
      /// Reference and nullable fields start as null, so an unset optional member reads as null
      /// rather than as a default value.
      /// </summary>
      protected global::Vmomi.HostSystem mHost;
      /// <summary>
      /// The enum fields start at their enum's zero value, and ConnectionState, PowerState and
      /// FaultToleranceState carry no Optional attribute, so a new instance reports that zero value
      /// until something sets them.
      /// </summary>
      protected global::Vmomi.VirtualMachine.ConnectionState mConnectionState;
      protected global::Vmomi.VirtualMachine.PowerState mPowerState;
      protected global::Vmomi.VirtualMachine.FaultToleranceState mFaultToleranceState;
      protected bool? mConsolidationNeeded;
      /// <summary>
      /// Null until set, so a caller must test this reference before reading DasProtected or a
      /// NullReferenceException follows.
      /// </summary>
      protected global::Vmomi.Vm.RuntimeInfo.DasProtectionState mDasVmProtection;
      protected global::Vmomi.Vm.DeviceRuntimeInfoArray mDevice;
      /// <summary>
      /// MaxCpuUsage, MemoryOverhead and NumMksConnections are nullable, so null separates an unset
      /// value from an explicit zero.
      /// </summary>
      protected int? mMaxCpuUsage;
      protected long? mMemoryOverhead;
      protected string mMinRequiredEVCModeKey;
      protected int? mNumMksConnections;
      protected global::Vmomi.Vm.QuestionInfo mQuestion;
      protected global::Vmomi.VirtualMachine.RecordReplayState mRecordReplayState;
      /// <summary>
      /// Unlike the other optional members this is a plain bool, so an unset value reads as false
      /// and cannot be told apart from an explicit false.
      /// </summary>
      protected bool mToolsInstallerMounted;
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("connectionState")]
      public global::Vmomi.VirtualMachine.ConnectionState ConnectionState {
         get { return this.mConnectionState; }
         set { this.mConnectionState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("powerState")]
      public global::Vmomi.VirtualMachine.PowerState PowerState {
         get { return this.mPowerState; }
         set { this.mPowerState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("faultToleranceState")]
      public global::Vmomi.VirtualMachine.FaultToleranceState FaultToleranceState {
         get { return this.mFaultToleranceState; }
         set { this.mFaultToleranceState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("consolidationNeeded")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? ConsolidationNeeded {
         get { return this.mConsolidationNeeded; }
         set { this.mConsolidationNeeded = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dasVmProtection")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.RuntimeInfo.DasProtectionState DasVmProtection {
         get { return this.mDasVmProtection; }
         set { this.mDasVmProtection = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("device")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.DeviceRuntimeInfoArray Device {
         get { return this.mDevice; }
         set { this.mDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("maxCpuUsage")]
      [global::QuabeVia.OptionalAttribute()]
      public int? MaxCpuUsage {
         get { return this.mMaxCpuUsage; }
         set { this.mMaxCpuUsage = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryOverhead")]
      [global::QuabeVia.OptionalAttribute()]
      public long? MemoryOverhead {
         get { return this.mMemoryOverhead; }
         set { this.mMemoryOverhead = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("minRequiredEVCModeKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string MinRequiredEVCModeKey {
         get { return this.mMinRequiredEVCModeKey; }
         set { this.mMinRequiredEVCModeKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numMksConnections")]
      [global::QuabeVia.OptionalAttribute()]
      public int? NumMksConnections {
         get { return this.mNumMksConnections; }
         set { this.mNumMksConnections = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("question")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.QuestionInfo Question {
         get { return this.mQuestion; }
         set { this.mQuestion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("recordReplayState")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine.RecordReplayState RecordReplayState {
         get { return this.mRecordReplayState; }
         set { this.mRecordReplayState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("toolsInstallerMounted")]
      [global::QuabeVia.OptionalAttribute()]
      public bool ToolsInstallerMounted {
         get { return this.mToolsInstallerMounted; }
         set { this.mToolsInstallerMounted = value; }
      }
      /// <summary>
      /// Nested data type with one flag; like the outer class it is built through its own typed
      /// NewInstance and has no behaviour beyond the field accessor.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DasProtectionState : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.RuntimeInfo.DasProtectionState NewInstance() {
            return (global::Vmomi.Vm.RuntimeInfo.DasProtectionState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.RuntimeInfo.DasProtectionState));
         }
         /// <summary>
         /// Defaults to false, and DasProtected has no Optional attribute, so an instance that was
         /// never filled still answers false.
         /// </summary>
         protected bool mDasProtected;
         [global::QuabeVia.FilteredAsAttribute("dasProtected")]
         public bool DasProtected {
            get { return this.mDasProtected; }
            set { this.mDasProtected = value; }
         }
      }
   }
}
