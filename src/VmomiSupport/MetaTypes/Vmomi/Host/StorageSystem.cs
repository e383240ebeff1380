// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Combines the two kinds of member seen in these classes. Static MethodName fields name the
   /// mirrored type's operations, and instance getters build paths to three nested information
   /// structures.
   /// </summary>
   public class StorageSystem : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Must stay global::-qualified so that it names Vmomi.Host.StorageSystem outside this
      /// namespace. GetMyType and the static constructor both read it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.StorageSystem);
      /// <summary>
      /// All thirty-three fields start as null and are set once in the static constructor. A field
      /// declared here without a matching assignment there would stay null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AddInternetScsiSendTargets = null;
      public static readonly global::QuabeVia.MethodName AddInternetScsiStaticTargets = null;
      public static readonly global::QuabeVia.MethodName AttachScsiLun = null;
      public static readonly global::QuabeVia.MethodName ComputeDiskPartitionInfo = null;
      public static readonly global::QuabeVia.MethodName ComputeDiskPartitionInfoForResize = null;
      public static readonly global::QuabeVia.MethodName DetachScsiLun = null;
      public static readonly global::QuabeVia.MethodName DisableMultipathPath = null;
      public static readonly global::QuabeVia.MethodName DiscoverFcoeHbas = null;
      public static readonly global::QuabeVia.MethodName EnableMultipathPath = null;
      public static readonly global::QuabeVia.MethodName MarkForRemoval = null;
      public static readonly global::QuabeVia.MethodName MountVmfsVolume = null;
      public static readonly global::QuabeVia.MethodName QueryPathSelectionPolicyOptions = null;
      public static readonly global::QuabeVia.MethodName QueryStorageArrayTypePolicyOptions = null;
      public static readonly global::QuabeVia.MethodName QueryUnresolvedVmfsVolume = null;
      /// <summary>
      /// ServiceSystem also has a Refresh field. Each class fills its own through a provider built
      /// from its own mirrored type, so the two are separate values.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Refresh = null;
      public static readonly global::QuabeVia.MethodName RemoveInternetScsiSendTargets = null;
      public static readonly global::QuabeVia.MethodName RemoveInternetScsiStaticTargets = null;
      public static readonly global::QuabeVia.MethodName RescanAllHba = null;
      public static readonly global::QuabeVia.MethodName RescanHba = null;
      public static readonly global::QuabeVia.MethodName RescanVmfs = null;
      public static readonly global::QuabeVia.MethodName ResolveMultipleUnresolvedVmfsVolumes = null;
      public static readonly global::QuabeVia.MethodName RetrieveDiskPartitionInfo = null;
      public static readonly global::QuabeVia.MethodName SetMultipathLunPolicy = null;
      public static readonly global::QuabeVia.MethodName UnmountForceMountedVmfsVolume = null;
      public static readonly global::QuabeVia.MethodName UnmountVmfsVolume = null;
      public static readonly global::QuabeVia.MethodName UpdateInternetScsiAdvancedOptions = null;
      public static readonly global::QuabeVia.MethodName UpdateInternetScsiAlias = null;
      public static readonly global::QuabeVia.MethodName UpdateInternetScsiAuthenticationProperties = null;
      public static readonly global::QuabeVia.MethodName UpdateInternetScsiDigestProperties = null;
      public static readonly global::QuabeVia.MethodName UpdateInternetScsiIPProperties = null;
      public static readonly global::QuabeVia.MethodName UpdateInternetScsiName = null;
      public static readonly global::QuabeVia.MethodName UpdateScsiLunDisplayName = null;
      public static readonly global::QuabeVia.MethodName UpdateSoftwareInternetScsiEnabled = null;
      /// <summary>
      /// The getters below read _Provider, _Path and _Resolver, which come from the base class.
      /// </summary>
      public StorageSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root node: the mirrored type with an empty path, as on the other classes.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once per application domain, before the class is first used. It fills every field
      /// from one provider instance, and the local mnp is dropped when it returns.
      /// </summary>
      static StorageSystem() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each entry passes the same name as both indexer arguments, matching the field it fills.
         // When adding an operation, add the field above and an entry here.
         AddInternetScsiSendTargets = mnp["AddInternetScsiSendTargets", "AddInternetScsiSendTargets"];
         AddInternetScsiStaticTargets = mnp["AddInternetScsiStaticTargets", "AddInternetScsiStaticTargets"];
         AttachScsiLun = mnp["AttachScsiLun", "AttachScsiLun"];
         ComputeDiskPartitionInfo = mnp["ComputeDiskPartitionInfo", "ComputeDiskPartitionInfo"];
         ComputeDiskPartitionInfoForResize = mnp["ComputeDiskPartitionInfoForResize", "ComputeDiskPartitionInfoForResize"];
         DetachScsiLun = mnp["DetachScsiLun", "DetachScsiLun"];
         DisableMultipathPath = mnp["DisableMultipathPath", "DisableMultipathPath"];
         DiscoverFcoeHbas = mnp["DiscoverFcoeHbas", "DiscoverFcoeHbas"];
         EnableMultipathPath = mnp["EnableMultipathPath", "EnableMultipathPath"];
         MarkForRemoval = mnp["MarkForRemoval", "MarkForRemoval"];
         MountVmfsVolume = mnp["MountVmfsVolume", "MountVmfsVolume"];
         QueryPathSelectionPolicyOptions = mnp["QueryPathSelectionPolicyOptions", "QueryPathSelectionPolicyOptions"];
         QueryStorageArrayTypePolicyOptions = mnp["QueryStorageArrayTypePolicyOptions", "QueryStorageArrayTypePolicyOptions"];
         QueryUnresolvedVmfsVolume = mnp["QueryUnresolvedVmfsVolume", "QueryUnresolvedVmfsVolume"];
         Refresh = mnp["Refresh", "Refresh"];
         RemoveInternetScsiSendTargets = mnp["RemoveInternetScsiSendTargets", "RemoveInternetScsiSendTargets"];
         RemoveInternetScsiStaticTargets = mnp["RemoveInternetScsiStaticTargets", "RemoveInternetScsiStaticTargets"];
         RescanAllHba = mnp["RescanAllHba", "RescanAllHba"];
         RescanHba = mnp["RescanHba", "RescanHba"];
         RescanVmfs = mnp["RescanVmfs", "RescanVmfs"];
         ResolveMultipleUnresolvedVmfsVolumes = mnp["ResolveMultipleUnresolvedVmfsVolumes", "ResolveMultipleUnresolvedVmfsVolumes"];
         RetrieveDiskPartitionInfo = mnp["RetrieveDiskPartitionInfo", "RetrieveDiskPartitionInfo"];
         SetMultipathLunPolicy = mnp["SetMultipathLunPolicy", "SetMultipathLunPolicy"];
         UnmountForceMountedVmfsVolume = mnp["UnmountForceMountedVmfsVolume", "UnmountForceMountedVmfsVolume"];
         UnmountVmfsVolume = mnp["UnmountVmfsVolume", "UnmountVmfsVolume"];
         UpdateInternetScsiAdvancedOptions = mnp["UpdateInternetScsiAdvancedOptions", "UpdateInternetScsiAdvancedOptions"];
         UpdateInternetScsiAlias = mnp["UpdateInternetScsiAlias", "UpdateInternetScsiAlias"];
         UpdateInternetScsiAuthenticationProperties = mnp["UpdateInternetScsiAuthenticationProperties", "UpdateInternetScsiAuthenticationProperties"];
         UpdateInternetScsiDigestProperties = mnp["UpdateInternetScsiDigestProperties", "UpdateInternetScsiDigestProperties"];
         UpdateInternetScsiIPProperties = mnp["UpdateInternetScsiIPProperties", "UpdateInternetScsiIPProperties"];
         UpdateInternetScsiName = mnp["UpdateInternetScsiName", "UpdateInternetScsiName"];
         UpdateScsiLunDisplayName = mnp["UpdateScsiLunDisplayName", "UpdateScsiLunDisplayName"];
         UpdateSoftwareInternetScsiEnabled = mnp["UpdateSoftwareInternetScsiEnabled", "UpdateSoftwareInternetScsiEnabled"];
      }
      /// <summary>
      /// Each of these three getters returns a node one step deeper. StorageDeviceInfo returns the
      /// class of that name, so
      /// StorageSystem.PropertyPath.StorageDeviceInfo.SoftwareInternetScsiEnabled spells the empty
      /// string + _Resolver + "storageDeviceInfo" + _Resolver + "softwareInternetScsiEnabled".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolumeInfo FileSystemVolumeInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolumeInfo(this._Provider, this._Path + this._Resolver + "fileSystemVolumeInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo MultipathStateInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo(this._Provider, this._Path + this._Resolver + "multipathStateInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.StorageDeviceInfo StorageDeviceInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.StorageDeviceInfo(this._Provider, this._Path + this._Resolver + "storageDeviceInfo"); }
      }
   }
   public class StorageSystemArray : global::VmomiSupport.PropertyContainer {
      public StorageSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem this[global::Vmomi.Host.StorageSystem key] {
         // Passes the whole key object to QK and appends QK's return to this path with no
         // _Resolver between them.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is built from _Resolver and "length" and carries no value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
