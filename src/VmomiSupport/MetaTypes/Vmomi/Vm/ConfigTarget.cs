// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for the mirrored ConfigTarget. Most members return array builders that continue
   /// into their element types, and the rest are typed leaves. Like its siblings, every getter
   /// allocates a new builder and passes this._Provider on unchanged.
   /// </summary>
   public class ConfigTarget : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ConfigTarget);
      public ConfigTarget(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path: PropertyPath.Datastore yields "" + _Resolver + "datastore".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigTarget PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigTarget(MirroredType, ""); }
      }
      /// <summary>
      /// autoVmotion is recorded as bool?, while the three counts further down are plain int.
      /// </summary>
      public global::QuabeVia.PropertyPath AutoVmotion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoVmotion", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.CdromInfoArray CdRom {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.CdromInfoArray(this._Provider, this._Path + this._Resolver + "cdRom"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.DatastoreInfoArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DatastoreInfoArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      /// <summary>
      /// These two array builders come from the Dvs namespace, so their element members are defined
      /// there rather than under Vm.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupInfoArray DistributedVirtualPortgroup {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupInfoArray(this._Provider, this._Path + this._Resolver + "distributedVirtualPortgroup"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchInfoArray DistributedVirtualSwitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchInfoArray(this._Provider, this._Path + this._Resolver + "distributedVirtualSwitch"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.FloppyInfoArray Floppy {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FloppyInfoArray(this._Provider, this._Path + this._Resolver + "floppy"); }
      }
      /// <summary>
      /// The property name and its type name differ; only the string "legacyNetworkInfo" goes into
      /// the path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.LegacyNetworkSwitchInfoArray LegacyNetworkInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.LegacyNetworkSwitchInfoArray(this._Provider, this._Path + this._Resolver + "legacyNetworkInfo"); }
      }
      public global::QuabeVia.PropertyPath MaxMemMBOptimalPerf {
         // This is a long? leaf, the only nullable numeric member of ConfigTarget.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxMemMBOptimalPerf", typeof(long?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkInfoArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.NetworkInfoArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
      public global::QuabeVia.PropertyPath NumCpuCores {
         // NumCpuCores, NumCpus and NumNumaNodes record non-nullable int. Note that "numCpus" here
         // differs in case from ConfigSpec's "numCPUs", and the path uses each string exactly as
         // written.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpuCores", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath NumCpus {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numCpus", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath NumNumaNodes {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numNumaNodes", typeof(int)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ParallelInfoArray Parallel {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ParallelInfoArray(this._Provider, this._Path + this._Resolver + "parallel"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.PciPassthroughInfoArray PciPassthrough {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.PciPassthroughInfoArray(this._Provider, this._Path + this._Resolver + "pciPassthrough"); }
      }
      /// <summary>
      /// The property is named ResourcePool but returns a ResourcePool.RuntimeInfo builder, so
      /// PropertyPath.ResourcePool continues with RuntimeInfo's members after "resourcePool".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo ResourcePool {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool.RuntimeInfo(this._Provider, this._Path + this._Resolver + "resourcePool"); }
      }
      /// <summary>
      /// ScsiDisk and ScsiPassthrough are separate array builders with separate element types.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiDiskDeviceInfoArray ScsiDisk {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiDiskDeviceInfoArray(this._Provider, this._Path + this._Resolver + "scsiDisk"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiPassthroughInfoArray ScsiPassthrough {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ScsiPassthroughInfoArray(this._Provider, this._Path + this._Resolver + "scsiPassthrough"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.SerialInfoArray Serial {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SerialInfoArray(this._Provider, this._Path + this._Resolver + "serial"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.SoundInfoArray Sound {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SoundInfoArray(this._Provider, this._Path + this._Resolver + "sound"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.UsbInfoArray Usb {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.UsbInfoArray(this._Provider, this._Path + this._Resolver + "usb"); }
      }
   }
   /// <summary>
   /// The array builder offers only Length, so no per-element path can be built from it.
   /// </summary>
   public class ConfigTargetArray : global::VmomiSupport.PropertyContainer {
      public ConfigTargetArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is untyped, unlike the leaves of ConfigTarget.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
