// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path class for a VM's configuration. Scalar members return typed leaf paths, and composite
   /// members return nested path classes so further members can be appended. It also nests the
   /// datastore URL pair and its array type.
   /// </summary>
   public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ConfigInfo);
      public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of a configuration chain. All paths below start from the empty string.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The C# type of a leaf varies by member: plain `bool` here, `bool?` for the hot-add and
      /// NPIV flags, `long?` for the memory sizes, `string` for names and ids.
      /// </summary>
      public global::QuabeVia.PropertyPath Template {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "template", typeof(bool)); }
      }
      /// <summary>
      /// `FtInfo` returns a `FaultToleranceConfigInfo` path for chaining under "ftInfo".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo FtInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo(this._Provider, this._Path + this._Resolver + "ftInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Ext.ManagedByInfo ManagedBy {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.ManagedByInfo(this._Provider, this._Path + this._Resolver + "managedBy"); }
      }
      /// <summary>
      /// `ExtraConfig` returns an array path class, so callers reach its `Length` or members
      /// through that class rather than through a typed leaf here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray ExtraConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray(this._Provider, this._Path + this._Resolver + "extraConfig"); }
      }
      public global::QuabeVia.PropertyPath Annotation {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
      }
      /// <summary>
      /// `ChangeVersion` is a string leaf like `Version` and `Uuid`, typed `string` regardless of
      /// its content.
      /// </summary>
      public global::QuabeVia.PropertyPath ChangeVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeVersion", typeof(string)); }
      }
      /// <summary>
      /// `CpuFeatureMask` returns the host-namespace `CpuIdInfoArray` class, not a `Vm`-namespace
      /// type.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray CpuFeatureMask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray(this._Provider, this._Path + this._Resolver + "cpuFeatureMask"); }
      }
      /// <summary>
      /// Refers to the nested array class declared further down in this class. Its elements are
      /// `DatastoreUrlPair`.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray DatastoreUrl {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo.DatastoreUrlPairArray(this._Provider, this._Path + this._Resolver + "datastoreUrl"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.DefaultPowerOpInfo DefaultPowerOps {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DefaultPowerOpInfo(this._Provider, this._Path + this._Resolver + "defaultPowerOps"); }
      }
      /// <summary>
      /// Worked path: `ConfigInfo.PropertyPath.Files` gives "" + `_Resolver` + "files", and
      /// `FileInfo` members append to that.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.FileInfo Files {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FileInfo(this._Provider, this._Path + this._Resolver + "files"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.FlagInfo Flags {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FlagInfo(this._Provider, this._Path + this._Resolver + "flags"); }
      }
      public global::QuabeVia.PropertyPath GuestFullName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestFullName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath GuestId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestId", typeof(string)); }
      }
      /// <summary>
      /// `Hardware` returns a `VirtualHardware` path, so device and sizing members hang under
      /// "hardware".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardware Hardware {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardware(this._Provider, this._Path + this._Resolver + "hardware"); }
      }
      /// <summary>
      /// The two hot-plug memory members are typed `long?`, so the recorded type allows a missing
      /// value.
      /// </summary>
      public global::QuabeVia.PropertyPath HotPlugMemoryIncrementSize {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hotPlugMemoryIncrementSize", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath HotPlugMemoryLimit {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hotPlugMemoryLimit", typeof(long?)); }
      }
      /// <summary>
      /// `MemoryAllocation` and `CpuAllocation` both return `ResourceAllocationInfo` paths,
      /// differing only in the member string appended.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo MemoryAllocation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(this._Provider, this._Path + this._Resolver + "memoryAllocation"); }
      }
      public global::QuabeVia.PropertyPath MemoryReservationLockedToMax {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryReservationLockedToMax", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// The two world wide name members are typed as `LongArray`, so each path names a list of
      /// numbers rather than one value.
      /// </summary>
      public global::QuabeVia.PropertyPath NpivNodeWorldWideName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivNodeWorldWideName", typeof(global::QuabeVia.LongArray)); }
      }
      public global::QuabeVia.PropertyPath NpivPortWorldWideName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivPortWorldWideName", typeof(global::QuabeVia.LongArray)); }
      }
      /// <summary>
      /// `NpivTemporaryDisabled` is typed `bool?`. `NpivWorldWideNameType` just below is a string
      /// leaf.
      /// </summary>
      public global::QuabeVia.PropertyPath NpivTemporaryDisabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivTemporaryDisabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath NpivWorldWideNameType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivWorldWideNameType", typeof(string)); }
      }
      /// <summary>
      /// `Tools` returns a `ToolsConfigInfo` path for chaining under "tools".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ToolsConfigInfo Tools {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ToolsConfigInfo(this._Provider, this._Path + this._Resolver + "tools"); }
      }
      public global::QuabeVia.PropertyPath Uuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
      }
      /// <summary>
      /// `VAppConfig` comes from the `VApp` namespace and appends "vAppConfig", with the capital
      /// "A" kept in the server name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigInfo VAppConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigInfo(this._Provider, this._Path + this._Resolver + "vAppConfig"); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
      /// <summary>
      /// `InstanceUuid` and `Uuid` are separate string leaves with separate path names.
      /// </summary>
      public global::QuabeVia.PropertyPath InstanceUuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instanceUuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath AlternateGuestName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "alternateGuestName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Firmware {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "firmware", typeof(string)); }
      }
      /// <summary>
      /// Returns the `BootOptions` path class, so `ConfigInfo.PropertyPath.BootOptions.BootDelay`
      /// yields "" + `_Resolver` + "bootOptions" + `_Resolver` + "bootDelay".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.BootOptions BootOptions {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.BootOptions(this._Provider, this._Path + this._Resolver + "bootOptions"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo CpuAllocation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(this._Provider, this._Path + this._Resolver + "cpuAllocation"); }
      }
      /// <summary>
      /// `CpuAffinity` and `MemoryAffinity` share the `AffinityInfo` class; only the appended
      /// string tells them apart.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo CpuAffinity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo(this._Provider, this._Path + this._Resolver + "cpuAffinity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo MemoryAffinity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo(this._Provider, this._Path + this._Resolver + "memoryAffinity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkShaperInfo NetworkShaper {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkShaperInfo(this._Provider, this._Path + this._Resolver + "networkShaper"); }
      }
      /// <summary>
      /// The three hot-add and hot-remove flags are all `bool?`, unlike the non-nullable `Template`
      /// flag above.
      /// </summary>
      public global::QuabeVia.PropertyPath CpuHotAddEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuHotAddEnabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath CpuHotRemoveEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuHotRemoveEnabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath MemoryHotAddEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryHotAddEnabled", typeof(bool?)); }
      }
      /// <summary>
      /// `SwapPlacement` is a string leaf; the path does not check its value.
      /// </summary>
      public global::QuabeVia.PropertyPath SwapPlacement {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "swapPlacement", typeof(string)); }
      }
      /// <summary>
      /// Nested path class for one datastore name and URL pair. Its full C# name sits under
      /// `ConfigInfo`, but it builds paths the same way as the top-level classes.
      /// </summary>
      public class DatastoreUrlPair : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This private static field hides the outer `ConfigInfo.MirroredType` inside the nested
         /// class, so `GetMyType` here returns the pair type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.ConfigInfo.DatastoreUrlPair);
         public DatastoreUrlPair(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root path for a pair on its own. Reached through `ConfigInfo.DatastoreUrl`, the prefix
         /// is instead "datastoreUrl" via the array class.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo.DatastoreUrlPair PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo.DatastoreUrlPair(MirroredType, ""); }
         }
         /// <summary>
         /// `Name` and `Url` are the pair's only members, both typed `string`.
         /// </summary>
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      /// <summary>
      /// Array class for the pairs. It offers only `Length`, so no single pair can be indexed
      /// through it.
      /// </summary>
      public class DatastoreUrlPairArray : global::VmomiSupport.PropertyContainer {
         public DatastoreUrlPairArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Worked path: `ConfigInfo.PropertyPath.DatastoreUrl.Length` gives "" + `_Resolver` +
         /// "datastoreUrl" + `_Resolver` + "length".
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level array class for configurations, separate from the nested pair array above.
   /// </summary>
   public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// `Length` is untyped, like every other `Length` in these array classes.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
