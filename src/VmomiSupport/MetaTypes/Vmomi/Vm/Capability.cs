// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Lists capability flags as leaf paths. Every flag is typed as plain `bool`, not `bool?` as in
   /// `BootOptions`, so the recorded type carries no null case for these members.
   /// </summary>
   public class Capability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Private and static, so one value is shared by all instances. Nested or derived path
      /// classes keep their own copy.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Capability);
      public Capability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts a chain at the capability type with an empty path. Member getters then append
      /// `_Resolver` and a name to that empty string.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Capability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Capability(MirroredType, ""); }
      }
      /// <summary>
      /// Each getter passes this object's `_Provider` through unchanged and extends `_Path`. The
      /// result depends only on those two fields, `_Resolver` and the fixed name.
      /// </summary>
      public global::QuabeVia.PropertyPath RecordReplaySupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recordReplaySupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath MultipleSnapshotsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "multipleSnapshotsSupported", typeof(bool)); }
      }
      /// <summary>
      /// Worked path: `Capability.PropertyPath.BootOptionsSupported` gives "" + `_Resolver` +
      /// "bootOptionsSupported", with the name lower-cased at its first letter to match the server
      /// member.
      /// </summary>
      public global::QuabeVia.PropertyPath BootOptionsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bootOptionsSupported", typeof(bool)); }
      }
      /// <summary>
      /// Adding a member means repeating this pattern with the exact server spelling. A misspelt
      /// string still compiles but names a different path.
      /// </summary>
      public global::QuabeVia.PropertyPath BootRetryOptionsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "bootRetryOptionsSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DisableSnapshotsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disableSnapshotsSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath MemoryReservationLockSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryReservationLockSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath MemorySnapshotsSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memorySnapshotsSupported", typeof(bool)); }
      }
      /// <summary>
      /// The server name keeps "Cores" and "Socket" capitalised as written here, and only the first
      /// letter changes case from the C# name.
      /// </summary>
      public global::QuabeVia.PropertyPath MultipleCoresPerSocketSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "multipleCoresPerSocketSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath NpivWwnOnNonRdmVmSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivWwnOnNonRdmVmSupported", typeof(bool)); }
      }
      /// <summary>
      /// The C# name begins with "S1", while the path string begins with lower-case "s1"; the
      /// string is what ends up in the path.
      /// </summary>
      public global::QuabeVia.PropertyPath S1AcpiManagementSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "s1AcpiManagementSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath SettingScreenResolutionSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "settingScreenResolutionSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath ToolsAutoUpdateSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsAutoUpdateSupported", typeof(bool)); }
      }
      /// <summary>
      /// Only the leading letter of the name differs in case; "Mmu" stays as written in both.
      /// </summary>
      public global::QuabeVia.PropertyPath VirtualMmuUsageSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualMmuUsageSupported", typeof(bool)); }
      }
      /// <summary>
      /// `VmNpivWwnDisableSupported` and `VmNpivWwnSupported` are separate flags with separate path
      /// strings, so neither depends on the other.
      /// </summary>
      public global::QuabeVia.PropertyPath VmNpivWwnDisableSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmNpivWwnDisableSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath VmNpivWwnSupported {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmNpivWwnSupported", typeof(bool)); }
      }
   }
   /// <summary>
   /// Array path class for capabilities. It offers only `Length` and no indexer, because
   /// `Capability` is data, not a managed object.
   /// </summary>
   public class CapabilityArray : global::VmomiSupport.PropertyContainer {
      public CapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Yields `_Path` + `_Resolver` + "length" with no type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
