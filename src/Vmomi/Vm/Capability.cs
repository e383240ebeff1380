// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Capability : global::Vmomi.DynamicData {
      /// <summary>
      /// Creates the object through DataObject.New with this type rather than the constructor and
      /// casts the result to Capability; new hides the base NewInstance.
      /// </summary>
      public static new global::Vmomi.Vm.Capability NewInstance() {
         return (global::Vmomi.Vm.Capability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Capability));
      }
      /// <summary>
      /// Unlike BootOptions these flags are plain bool, so every one reads false until set, and a
      /// false value cannot tell an unset flag from one set to false.
      /// </summary>
      protected bool mRecordReplaySupported;
      protected bool mMultipleSnapshotsSupported;
      /// <summary>
      /// BootOptionsSupported and BootRetryOptionsSupported are independent fields; nothing here
      /// ties the retry flag to the general boot options flag, so both must be read separately.
      /// </summary>
      protected bool mBootOptionsSupported;
      protected bool mBootRetryOptionsSupported;
      protected bool mDisableSnapshotsSupported;
      protected bool mMemoryReservationLockSupported;
      protected bool mMemorySnapshotsSupported;
      protected bool mMultipleCoresPerSocketSupported;
      protected bool mNpivWwnOnNonRdmVmSupported;
      protected bool mS1AcpiManagementSupported;
      protected bool mSettingScreenResolutionSupported;
      protected bool mToolsAutoUpdateSupported;
      protected bool mVirtualMmuUsageSupported;
      protected bool mVmNpivWwnDisableSupported;
      protected bool mVmNpivWwnSupported;
      /// <summary>
      /// Each property only reads or writes its backing field with no checks; the FilteredAs string
      /// is the property name with a lower case first letter, for example recordReplaySupported for
      /// RecordReplaySupported, and renaming the property leaves that string as it is.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("recordReplaySupported")]
      public bool RecordReplaySupported {
         get { return this.mRecordReplaySupported; }
         set { this.mRecordReplaySupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("multipleSnapshotsSupported")]
      public bool MultipleSnapshotsSupported {
         get { return this.mMultipleSnapshotsSupported; }
         set { this.mMultipleSnapshotsSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootOptionsSupported")]
      public bool BootOptionsSupported {
         get { return this.mBootOptionsSupported; }
         set { this.mBootOptionsSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootRetryOptionsSupported")]
      public bool BootRetryOptionsSupported {
         get { return this.mBootRetryOptionsSupported; }
         set { this.mBootRetryOptionsSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("disableSnapshotsSupported")]
      public bool DisableSnapshotsSupported {
         get { return this.mDisableSnapshotsSupported; }
         set { this.mDisableSnapshotsSupported = value; }
      }
      /// <summary>
      /// MemoryReservationLockSupported, MemorySnapshotsSupported and ToolsAutoUpdateSupported
      /// carry OptionalAttribute while the others do not, yet all are non-nullable, so an absent
      /// optional flag still reads as false.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("memoryReservationLockSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool MemoryReservationLockSupported {
         get { return this.mMemoryReservationLockSupported; }
         set { this.mMemoryReservationLockSupported = value; }
      }
      /// <summary>
      /// Optional like the flag above it, so a false here may mean the value was never filled in.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("memorySnapshotsSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool MemorySnapshotsSupported {
         get { return this.mMemorySnapshotsSupported; }
         set { this.mMemorySnapshotsSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("multipleCoresPerSocketSupported")]
      public bool MultipleCoresPerSocketSupported {
         get { return this.mMultipleCoresPerSocketSupported; }
         set { this.mMultipleCoresPerSocketSupported = value; }
      }
      /// <summary>
      /// NpivWwnOnNonRdmVmSupported, VmNpivWwnDisableSupported and VmNpivWwnSupported are separate
      /// flags; setting one never changes another.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("npivWwnOnNonRdmVmSupported")]
      public bool NpivWwnOnNonRdmVmSupported {
         get { return this.mNpivWwnOnNonRdmVmSupported; }
         set { this.mNpivWwnOnNonRdmVmSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("s1AcpiManagementSupported")]
      public bool S1AcpiManagementSupported {
         get { return this.mS1AcpiManagementSupported; }
         set { this.mS1AcpiManagementSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("settingScreenResolutionSupported")]
      public bool SettingScreenResolutionSupported {
         get { return this.mSettingScreenResolutionSupported; }
         set { this.mSettingScreenResolutionSupported = value; }
      }
      /// <summary>
      /// Optional as well; a caller asking whether tools auto update is supported gets false both
      /// when it is not and when the value was left out.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("toolsAutoUpdateSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool ToolsAutoUpdateSupported {
         get { return this.mToolsAutoUpdateSupported; }
         set { this.mToolsAutoUpdateSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("virtualMmuUsageSupported")]
      public bool VirtualMmuUsageSupported {
         get { return this.mVirtualMmuUsageSupported; }
         set { this.mVirtualMmuUsageSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmNpivWwnDisableSupported")]
      public bool VmNpivWwnDisableSupported {
         get { return this.mVmNpivWwnDisableSupported; }
         set { this.mVmNpivWwnDisableSupported = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmNpivWwnSupported")]
      public bool VmNpivWwnSupported {
         get { return this.mVmNpivWwnSupported; }
         set { this.mVmNpivWwnSupported = value; }
      }
   }
}
