// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for the mirrored ConfigSpec, with one getter per member the client uses. Every
   /// getter allocates a new builder, so two calls give separate objects with equal paths.
   /// </summary>
   public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ConfigSpec);
      public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of every ConfigSpec path, built with MirroredType and an empty path, so the first
      /// member's path is _Resolver followed by its wire name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AlternateGuestName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "alternateGuestName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Annotation {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
      }
      /// <summary>
      /// Nested builder: PropertyPath.BootOptions has the path "" + _Resolver + "bootOptions", and
      /// each member taken from it appends another _Resolver and name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.BootOptions BootOptions {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.BootOptions(this._Provider, this._Path + this._Resolver + "bootOptions"); }
      }
      public global::QuabeVia.PropertyPath ChangeVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeVersion", typeof(string)); }
      }
      /// <summary>
      /// CpuAffinity and MemoryAffinity share the AffinityInfo type; only the strings "cpuAffinity"
      /// and "memoryAffinity" tell their paths apart.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo CpuAffinity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo(this._Provider, this._Path + this._Resolver + "cpuAffinity"); }
      }
      /// <summary>
      /// The allocation pair works the same way: CpuAllocation and MemoryAllocation both return
      /// ResourceAllocationInfo builders that differ only in the name string.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo CpuAllocation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(this._Provider, this._Path + this._Resolver + "cpuAllocation"); }
      }
      /// <summary>
      /// This array builder comes from the Host namespace, so the chain continues with that array's
      /// members rather than a single element.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray CpuFeatureMask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuIdInfoArray(this._Provider, this._Path + this._Resolver + "cpuFeatureMask"); }
      }
      public global::QuabeVia.PropertyPath CpuHotAddEnabled {
         // Most ConfigSpec leaves record nullable types such as bool?, int? and long?, whereas
         // ConfigOption and ConfigTarget use plain bool and int. Writing bool here would change
         // the type this path records.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuHotAddEnabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath CpuHotRemoveEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuHotRemoveEnabled", typeof(bool?)); }
      }
      /// <summary>
      /// This returns VirtualDeviceSpecArray, a different type from the VirtualDeviceArray that
      /// ConfigOption.DefaultDevice returns.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceSpecArray DeviceChange {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceSpecArray(this._Provider, this._Path + this._Resolver + "deviceChange"); }
      }
      /// <summary>
      /// ExtraConfig leads into the Option namespace's OptionValueArray builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray ExtraConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray(this._Provider, this._Path + this._Resolver + "extraConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.FileInfo Files {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FileInfo(this._Provider, this._Path + this._Resolver + "files"); }
      }
      public global::QuabeVia.PropertyPath Firmware {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "firmware", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.FlagInfo Flags {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FlagInfo(this._Provider, this._Path + this._Resolver + "flags"); }
      }
      public global::QuabeVia.PropertyPath GuestId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestId", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo MemoryAffinity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo(this._Provider, this._Path + this._Resolver + "memoryAffinity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo MemoryAllocation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(this._Provider, this._Path + this._Resolver + "memoryAllocation"); }
      }
      public global::QuabeVia.PropertyPath MemoryHotAddEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryHotAddEnabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath MemoryMB {
         // This is recorded as long?, the only 64-bit leaf in ConfigSpec. The C# name and the
         // string "memoryMB" are kept in step by hand, and only the string reaches the path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryMB", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath MemoryReservationLockedToMax {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryReservationLockedToMax", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkShaperInfo NetworkShaper {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkShaperInfo(this._Provider, this._Path + this._Resolver + "networkShaper"); }
      }
      /// <summary>
      /// The two WWN counts are int? leaves, while NpivWorldWideNameOp below is a string leaf.
      /// </summary>
      public global::QuabeVia.PropertyPath NpivDesiredNodeWwns {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivDesiredNodeWwns", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath NpivDesiredPortWwns {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivDesiredPortWwns", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath NpivTemporaryDisabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivTemporaryDisabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath NpivWorldWideNameOp {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "npivWorldWideNameOp", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath NumCoresPerSocket {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCoresPerSocket", typeof(int?)); }
      }
      /// <summary>
      /// The string "numCPUs" must be kept in step with the C# name by hand. Renaming the property
      /// leaves the path unchanged, but editing the string changes every path built through this
      /// getter.
      /// </summary>
      public global::QuabeVia.PropertyPath NumCPUs {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCPUs", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.DefaultPowerOpInfo PowerOpInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DefaultPowerOpInfo(this._Provider, this._Path + this._Resolver + "powerOpInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ToolsConfigInfo Tools {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ToolsConfigInfo(this._Provider, this._Path + this._Resolver + "tools"); }
      }
      /// <summary>
      /// This crosses into the VApp namespace: the returned builder is VApp.VmConfigSpec, not this
      /// ConfigSpec.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigSpec VAppConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigSpec(this._Provider, this._Path + this._Resolver + "vAppConfig"); }
      }
      public global::QuabeVia.PropertyPath VAppConfigRemoved {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vAppConfigRemoved", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath VAssertsEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vAssertsEnabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VirtualICH7MPresent {
         // The casing of "virtualICH7MPresent" and "virtualSMCPresent" is carried into the path
         // exactly as written.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualICH7MPresent", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath VirtualSMCPresent {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualSMCPresent", typeof(bool?)); }
      }
      /// <summary>
      /// The order of getters has no effect, since each builds its path independently of the
      /// others.
      /// </summary>
      public global::QuabeVia.PropertyPath SwapPlacement {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "swapPlacement", typeof(string)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length, so no path to a single ConfigSpec element can be built
   /// from it.
   /// </summary>
   public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Like every Length here, this is built without a value-type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
