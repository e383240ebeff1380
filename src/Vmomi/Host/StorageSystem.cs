// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The empty protected internal constructor means only code in this assembly or a derived
      /// type can construct a proxy.
      /// </summary>
      protected internal StorageSystem() {
      }
      /// <summary>
      /// Three names must agree for each property read: the wire name in the attribute, the
      /// PropertyPath constant given to InvokePropertyGet, and the return type the result is cast
      /// to.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("fileSystemVolumeInfo")]
      public global::Vmomi.Host.FileSystemVolumeInfo GetFileSystemVolumeInfo() {
         // InvokePropertyGet returns a plain object, and the cast on the next line throws
         // InvalidCastException if the value is of any other type.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo);
         return (global::Vmomi.Host.FileSystemVolumeInfo)rv;
      }
      /// <summary>
      /// The Async overload asks for the same path but passes h to InvokePropertyGet and returns
      /// its PropertyInvocation; nothing here casts the value, so the handler side deals with its
      /// type.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("fileSystemVolumeInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetFileSystemVolumeInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo);
      }
      /// <summary>
      /// Same pattern as the fileSystemVolumeInfo getter, with multipathStateInfo as the attribute
      /// name, the path constant and the cast type.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("multipathStateInfo")]
      public global::Vmomi.Host.MultipathStateInfo GetMultipathStateInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.MultipathStateInfo);
         return (global::Vmomi.Host.MultipathStateInfo)rv;
      }
      /// <summary>
      /// Handler-based twin of the multipathStateInfo getter; it must use the same PropertyPath
      /// constant as the blocking read.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("multipathStateInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetMultipathStateInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.MultipathStateInfo);
      }
      /// <summary>
      /// Same pattern again, for storageDeviceInfo; the cast fixes the result type to
      /// StorageDeviceInfo.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("storageDeviceInfo")]
      public global::Vmomi.Host.StorageDeviceInfo GetStorageDeviceInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo);
         return (global::Vmomi.Host.StorageDeviceInfo)rv;
      }
      /// <summary>
      /// Handler-based twin of the storageDeviceInfo getter.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("storageDeviceInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetStorageDeviceInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.StorageDeviceInfo);
      }
      /// <summary>
      /// Arguments go into the object array in declared parameter order, and the array order is the
      /// only thing here that pairs a value with its server parameter. The whole SendTargetArray is
      /// one element of args; it is not spread out. Void methods ignore whatever InvokeMethod
      /// returns.
      /// </summary>
      public void AddInternetScsiSendTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.SendTargetArray targets) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.AddInternetScsiSendTargets, args);
      }
      /// <summary>
      /// The Async twin builds the identical array and only adds h, returning the MethodInvocation
      /// rather than waiting for a value.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddInternetScsiSendTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.SendTargetArray targets, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.AddInternetScsiSendTargets, args);
      }
      /// <summary>
      /// Has the same shape as AddInternetScsiSendTargets but a different descriptor and a
      /// StaticTargetArray parameter. Because the parameter types differ, the compiler stops send
      /// targets being passed here, and static targets being passed there.
      /// </summary>
      public void AddInternetScsiStaticTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.StaticTargetArray targets) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.AddInternetScsiStaticTargets, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddInternetScsiStaticTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.StaticTargetArray targets, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.AddInternetScsiStaticTargets, args);
      }
      /// <summary>
      /// Takes a single LUN uuid string. DetachScsiLun builds the same one-element array and
      /// differs only in its descriptor.
      /// </summary>
      public void AttachScsiLun(string lunUuid) {
         object[] args = new object[] {lunUuid};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.AttachScsiLun, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AttachScsiLun(string lunUuid, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {lunUuid};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.AttachScsiLun, args);
      }
      /// <summary>
      /// OptionalAttribute on partitionFormat is not a C# default value, so callers still have to
      /// pass something, and null goes into the array unchanged. The result is cast to
      /// DiskPartitionInfo.
      /// </summary>
      public global::Vmomi.Host.DiskPartitionInfo ComputeDiskPartitionInfo(string devicePath, global::Vmomi.Host.DiskPartitionInfo.Layout layout, [global::QuabeVia.OptionalAttribute()]string partitionFormat) {
         object[] args = new object[] {devicePath, layout, partitionFormat};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.ComputeDiskPartitionInfo, args);
         return (global::Vmomi.Host.DiskPartitionInfo)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ComputeDiskPartitionInfo(string devicePath, global::Vmomi.Host.DiskPartitionInfo.Layout layout, [global::QuabeVia.OptionalAttribute()]string partitionFormat, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {devicePath, layout, partitionFormat};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.ComputeDiskPartitionInfo, args);
      }
      /// <summary>
      /// Where ComputeDiskPartitionInfo takes a device path and a layout, this variant takes an
      /// existing partition and a BlockRange. The optional format and the cast of the result work
      /// the same way.
      /// </summary>
      public global::Vmomi.Host.DiskPartitionInfo ComputeDiskPartitionInfoForResize(global::Vmomi.Host.ScsiDisk.Partition partition, global::Vmomi.Host.DiskPartitionInfo.BlockRange blockRange, [global::QuabeVia.OptionalAttribute()]string partitionFormat) {
         object[] args = new object[] {partition, blockRange, partitionFormat};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.ComputeDiskPartitionInfoForResize, args);
         return (global::Vmomi.Host.DiskPartitionInfo)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ComputeDiskPartitionInfoForResize(global::Vmomi.Host.ScsiDisk.Partition partition, global::Vmomi.Host.DiskPartitionInfo.BlockRange blockRange, [global::QuabeVia.OptionalAttribute()]string partitionFormat, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {partition, blockRange, partitionFormat};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.ComputeDiskPartitionInfoForResize, args);
      }
      /// <summary>
      /// Mirror of AttachScsiLun: the array holds one lunUuid, but the descriptor names the detach
      /// operation.
      /// </summary>
      public void DetachScsiLun(string lunUuid) {
         object[] args = new object[] {lunUuid};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.DetachScsiLun, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DetachScsiLun(string lunUuid, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {lunUuid};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.DetachScsiLun, args);
      }
      /// <summary>
      /// Takes one path name. EnableMultipathPath is the mirror, with the same argument shape.
      /// </summary>
      public void DisableMultipathPath(string pathName) {
         object[] args = new object[] {pathName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.DisableMultipathPath, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DisableMultipathPath(string pathName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pathName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.DisableMultipathPath, args);
      }
      /// <summary>
      /// The whole FcoeSpecification travels as the single element of args.
      /// </summary>
      public void DiscoverFcoeHbas(global::Vmomi.Host.FcoeConfig.FcoeSpecification fcoeSpec) {
         object[] args = new object[] {fcoeSpec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.DiscoverFcoeHbas, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DiscoverFcoeHbas(global::Vmomi.Host.FcoeConfig.FcoeSpecification fcoeSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {fcoeSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.DiscoverFcoeHbas, args);
      }
      /// <summary>
      /// Uses the same one-string array as DisableMultipathPath; only the descriptor decides which
      /// operation runs.
      /// </summary>
      public void EnableMultipathPath(string pathName) {
         object[] args = new object[] {pathName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.EnableMultipathPath, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnableMultipathPath(string pathName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pathName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.EnableMultipathPath, args);
      }
      /// <summary>
      /// The bool is boxed into the object array, so false is sent as an actual value and not left
      /// out.
      /// </summary>
      public void MarkForRemoval(string hbaName, bool remove) {
         object[] args = new object[] {hbaName, remove};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MarkForRemoval, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MarkForRemoval(string hbaName, bool remove, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {hbaName, remove};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MarkForRemoval, args);
      }
      /// <summary>
      /// MountVmfsVolume, UnmountVmfsVolume and UnmountForceMountedVmfsVolume all take one vmfsUuid
      /// string and differ only in the descriptor they pass.
      /// </summary>
      public void MountVmfsVolume(string vmfsUuid) {
         object[] args = new object[] {vmfsUuid};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MountVmfsVolume, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MountVmfsVolume(string vmfsUuid, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vmfsUuid};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.MountVmfsVolume, args);
      }
      /// <summary>
      /// Calls without parameters still pass an empty array rather than null, so every call into
      /// InvokeMethod has the same shape. The reply is cast to PathSelectionPolicyOptionArray.
      /// </summary>
      public global::Vmomi.Host.PathSelectionPolicyOptionArray QueryPathSelectionPolicyOptions() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.QueryPathSelectionPolicyOptions, args);
         return (global::Vmomi.Host.PathSelectionPolicyOptionArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryPathSelectionPolicyOptions(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.QueryPathSelectionPolicyOptions, args);
      }
      /// <summary>
      /// Same empty-argument pattern as the path selection query, with the reply cast to
      /// StorageArrayTypePolicyOptionArray.
      /// </summary>
      public global::Vmomi.Host.StorageArrayTypePolicyOptionArray QueryStorageArrayTypePolicyOptions() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.QueryStorageArrayTypePolicyOptions, args);
         return (global::Vmomi.Host.StorageArrayTypePolicyOptionArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryStorageArrayTypePolicyOptions(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.QueryStorageArrayTypePolicyOptions, args);
      }
      /// <summary>
      /// Returns the whole UnresolvedVmfsVolumeArray in one cast.
      /// ResolveMultipleUnresolvedVmfsVolumes takes its input as a separate spec array that the
      /// caller builds.
      /// </summary>
      public global::Vmomi.Host.UnresolvedVmfsVolumeArray QueryUnresolvedVmfsVolume() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.QueryUnresolvedVmfsVolume, args);
         return (global::Vmomi.Host.UnresolvedVmfsVolumeArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryUnresolvedVmfsVolume(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.QueryUnresolvedVmfsVolume, args);
      }
      /// <summary>
      /// Takes no arguments and returns nothing; it only sends the Refresh descriptor with an empty
      /// array.
      /// </summary>
      public void Refresh() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.Refresh, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Refresh(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.Refresh, args);
      }
      /// <summary>
      /// Same argument shape as AddInternetScsiSendTargets, with the remove descriptor; the array
      /// is again passed as a single element.
      /// </summary>
      public void RemoveInternetScsiSendTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.SendTargetArray targets) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RemoveInternetScsiSendTargets, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveInternetScsiSendTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.SendTargetArray targets, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RemoveInternetScsiSendTargets, args);
      }
      /// <summary>
      /// Same argument shape as AddInternetScsiStaticTargets, with the remove descriptor.
      /// </summary>
      public void RemoveInternetScsiStaticTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.StaticTargetArray targets) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RemoveInternetScsiStaticTargets, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveInternetScsiStaticTargets(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.StaticTargetArray targets, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, targets};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RemoveInternetScsiStaticTargets, args);
      }
      /// <summary>
      /// Takes no arguments. RescanHba below narrows the rescan to one device name.
      /// </summary>
      public void RescanAllHba() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RescanAllHba, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RescanAllHba(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RescanAllHba, args);
      }
      /// <summary>
      /// The device name is the only element of args.
      /// </summary>
      public void RescanHba(string hbaDevice) {
         object[] args = new object[] {hbaDevice};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RescanHba, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RescanHba(string hbaDevice, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {hbaDevice};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RescanHba, args);
      }
      /// <summary>
      /// Sends the RescanVmfs descriptor with an empty array.
      /// </summary>
      public void RescanVmfs() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RescanVmfs, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RescanVmfs(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RescanVmfs, args);
      }
      /// <summary>
      /// Takes an array of resolution specs, but the declared result is a single VmfsVolume. The
      /// cast throws if the returned object is not a VmfsVolume.
      /// </summary>
      public global::Vmomi.Host.VmfsVolume ResolveMultipleUnresolvedVmfsVolumes(global::Vmomi.Host.UnresolvedVmfsResolutionSpecArray resolutionSpec) {
         object[] args = new object[] {resolutionSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.ResolveMultipleUnresolvedVmfsVolumes, args);
         return (global::Vmomi.Host.VmfsVolume)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ResolveMultipleUnresolvedVmfsVolumes(global::Vmomi.Host.UnresolvedVmfsResolutionSpecArray resolutionSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {resolutionSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.ResolveMultipleUnresolvedVmfsVolumes, args);
      }
      /// <summary>
      /// Every requested device path goes out in one call, as one StringArray element of args, and
      /// the reply is cast to DiskPartitionInfoArray as a whole.
      /// </summary>
      public global::Vmomi.Host.DiskPartitionInfoArray RetrieveDiskPartitionInfo(global::QuabeVia.StringArray devicePath) {
         object[] args = new object[] {devicePath};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RetrieveDiskPartitionInfo, args);
         return (global::Vmomi.Host.DiskPartitionInfoArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveDiskPartitionInfo(global::QuabeVia.StringArray devicePath, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {devicePath};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.RetrieveDiskPartitionInfo, args);
      }
      /// <summary>
      /// The id string comes first and the LogicalUnitPolicy second, matching the declared
      /// parameter order.
      /// </summary>
      public void SetMultipathLunPolicy(string lunId, global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy policy) {
         object[] args = new object[] {lunId, policy};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.SetMultipathLunPolicy, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetMultipathLunPolicy(string lunId, global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy policy, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {lunId, policy};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.SetMultipathLunPolicy, args);
      }
      /// <summary>
      /// Same one-uuid shape as UnmountVmfsVolume, but with the descriptor for force-mounted
      /// volumes.
      /// </summary>
      public void UnmountForceMountedVmfsVolume(string vmfsUuid) {
         object[] args = new object[] {vmfsUuid};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountForceMountedVmfsVolume, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnmountForceMountedVmfsVolume(string vmfsUuid, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vmfsUuid};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountForceMountedVmfsVolume, args);
      }
      /// <summary>
      /// Sends the vmfsUuid alone.
      /// </summary>
      public void UnmountVmfsVolume(string vmfsUuid) {
         object[] args = new object[] {vmfsUuid};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountVmfsVolume, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnmountVmfsVolume(string vmfsUuid, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vmfsUuid};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UnmountVmfsVolume, args);
      }
      /// <summary>
      /// The optional targetSet sits between two required parameters, so it cannot be skipped by
      /// position and has to be passed as null. Here the array order is device, targetSet, options.
      /// </summary>
      public void UpdateInternetScsiAdvancedOptions(string iScsiHbaDevice, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.InternetScsiHba.TargetSet targetSet, global::Vmomi.Host.InternetScsiHba.ParamValueArray options) {
         object[] args = new object[] {iScsiHbaDevice, targetSet, options};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiAdvancedOptions, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateInternetScsiAdvancedOptions(string iScsiHbaDevice, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.InternetScsiHba.TargetSet targetSet, global::Vmomi.Host.InternetScsiHba.ParamValueArray options, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, targetSet, options};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiAdvancedOptions, args);
      }
      /// <summary>
      /// Both parameters are strings, so swapping device and alias still compiles and sends the
      /// values to the wrong parameters.
      /// </summary>
      public void UpdateInternetScsiAlias(string iScsiHbaDevice, string iScsiAlias) {
         object[] args = new object[] {iScsiHbaDevice, iScsiAlias};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiAlias, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateInternetScsiAlias(string iScsiHbaDevice, string iScsiAlias, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, iScsiAlias};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiAlias, args);
      }
      /// <summary>
      /// Unlike UpdateInternetScsiAdvancedOptions and UpdateInternetScsiDigestProperties, targetSet
      /// comes last here. Callers moving between these methods must follow each one's own parameter
      /// order.
      /// </summary>
      public void UpdateInternetScsiAuthenticationProperties(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.AuthenticationProperties authenticationProperties, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.InternetScsiHba.TargetSet targetSet) {
         object[] args = new object[] {iScsiHbaDevice, authenticationProperties, targetSet};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiAuthenticationProperties, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateInternetScsiAuthenticationProperties(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.AuthenticationProperties authenticationProperties, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.InternetScsiHba.TargetSet targetSet, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, authenticationProperties, targetSet};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiAuthenticationProperties, args);
      }
      /// <summary>
      /// targetSet is in the middle again, between the device and digestProperties, and the array
      /// follows that order.
      /// </summary>
      public void UpdateInternetScsiDigestProperties(string iScsiHbaDevice, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.InternetScsiHba.TargetSet targetSet, global::Vmomi.Host.InternetScsiHba.DigestProperties digestProperties) {
         object[] args = new object[] {iScsiHbaDevice, targetSet, digestProperties};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiDigestProperties, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateInternetScsiDigestProperties(string iScsiHbaDevice, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.InternetScsiHba.TargetSet targetSet, global::Vmomi.Host.InternetScsiHba.DigestProperties digestProperties, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, targetSet, digestProperties};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiDigestProperties, args);
      }
      /// <summary>
      /// Sends the device and the IPProperties object as two elements.
      /// </summary>
      public void UpdateInternetScsiIPProperties(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.IPProperties ipProperties) {
         object[] args = new object[] {iScsiHbaDevice, ipProperties};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiIPProperties, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateInternetScsiIPProperties(string iScsiHbaDevice, global::Vmomi.Host.InternetScsiHba.IPProperties ipProperties, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, ipProperties};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiIPProperties, args);
      }
      /// <summary>
      /// Two string parameters again, so the device and the new name can be swapped without a
      /// compile error.
      /// </summary>
      public void UpdateInternetScsiName(string iScsiHbaDevice, string iScsiName) {
         object[] args = new object[] {iScsiHbaDevice, iScsiName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiName, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateInternetScsiName(string iScsiHbaDevice, string iScsiName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaDevice, iScsiName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateInternetScsiName, args);
      }
      /// <summary>
      /// lunUuid and displayName are both strings. Their order in the array must match the
      /// declaration, or the uuid would be sent as the display name.
      /// </summary>
      public void UpdateScsiLunDisplayName(string lunUuid, string displayName) {
         object[] args = new object[] {lunUuid, displayName};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateScsiLunDisplayName, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateScsiLunDisplayName(string lunUuid, string displayName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {lunUuid, displayName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateScsiLunDisplayName, args);
      }
      /// <summary>
      /// The bool is boxed into the array, so both true and false are sent explicitly.
      /// </summary>
      public void UpdateSoftwareInternetScsiEnabled(bool enabled) {
         object[] args = new object[] {enabled};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateSoftwareInternetScsiEnabled, args);
      }
      /// <summary>
      /// Handler-based twin; it builds the same one-element array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateSoftwareInternetScsiEnabled(bool enabled, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {enabled};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.UpdateSoftwareInternetScsiEnabled, args);
      }
   }
   /// <summary>
   /// A typed wrapper over ManagedObjectArray. It adds StorageSystem-typed constructors, reads and
   /// edits on top of the base class's object-typed storage.
   /// </summary>
   [System.Serializable]
   public class StorageSystemArray : global::QuabeVia.ManagedObjectArray {
      public StorageSystemArray() {
      }
      /// <summary>
      /// Passes the starting capacity straight to the base class.
      /// </summary>
      public StorageSystemArray(int capacity) : base(capacity) {
      }
      /// <summary>
      /// Passes the typed array to the base class.
      /// </summary>
      public StorageSystemArray(global::Vmomi.Host.StorageSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new array, so the base gets a snapshot of
      /// it at the call. An empty collection gives a zero-length array. The elements are only typed
      /// as ManagedObject, so an element that is not a StorageSystem gets in here and fails only
      /// when the typed indexer casts it.
      /// </summary>
      public StorageSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a StorageSystem[] be used wherever a StorageSystemArray is expected; each conversion
      /// builds a new wrapper.
      /// </summary>
      public static implicit operator StorageSystemArray(global::Vmomi.Host.StorageSystem[] rhs) {
         return new StorageSystemArray(rhs);
      }
      /// <summary>
      /// This get-only indexer hides the base indexer and casts each element to StorageSystem.
      /// </summary>
      public new global::Vmomi.Host.StorageSystem this[int index] {
         get { return (global::Vmomi.Host.StorageSystem)GetElement(index); }
      }
      /// <summary>
      /// The cast to object stops the call resolving back to this typed overload, which would
      /// recurse without end; it reaches the member that takes object instead.
      /// </summary>
      public void Append(global::Vmomi.Host.StorageSystem item) {
         Append((object)item);
      }
      /// <summary>
      /// The object cast works as in Append, so the call goes to the object-taking Insert rather
      /// than back to this one.
      /// </summary>
      public void Insert(int index, global::Vmomi.Host.StorageSystem val) {
         Insert(index, (object)val);
      }
      /// <summary>
      /// The object cast works as in Append, so this overload does not call itself.
      /// </summary>
      public void Remove(global::Vmomi.Host.StorageSystem item) {
         Remove((object)item);
      }
   }
}
