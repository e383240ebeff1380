/*
 * Callback delegates for storage policy work: service creation, maps of labels and capability
 * information, profiles with config info, compliance results, associated entities and a bare
 * completion signal.
 */
#region Using Directives
using QuabeVia.Utils;
using EvteTo.Vim;
using VmomiSupport;
using Sps.Datastore;
using Sps.Profile;
#endregion

namespace VpxClient.StoragePBM
{
   public delegate void OnServiceCreated(VmomiSupport.Service serviceInstance);
   /// <summary>
   /// The generic variant lets the callback receive the concrete service type instead of the base
   /// Service.
   /// </summary>
   public delegate void OnStoragePbmServiceCreated<TStoragePbmService>(TStoragePbmService serviceInstance);

   public delegate void OnLabelsRetrieved(QuabeVia.Utils.Map<Sps.Datastore.StorageCapability, string> result);
   public delegate void OnCapabilitiesRetrieved(QuabeVia.Utils.Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> storageCapabilitiesInformaionMap);

   public delegate void OnStorageProfilesRetrieved(
      QuabeVia.Utils.Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo> storageProfilesConfigInfoMap);
   /// <summary>
   /// Compliance results for VMs and for individual disks arrive as two separate arrays in one
   /// call.
   /// </summary>
   public delegate void OnStorageProfileComplianceStatusRetrieved(
      Vmomi.Profile.ComplianceResultArray virtualMachines,
      Sps.Profile.ComplianceResultForVmDiskArray virtualMachineDisks);
   /// <summary>
   /// Associated VMs and disks arrive in two arrays in the same call.
   /// </summary>
   public delegate void OnStorageProfileAssociatedEntitiesRetrieved(
          Vmomi.ManagedEntityArray virtualMachines,
          Sps.Profile.VirtualMachineDiskArray virtualMachineDisks);
   public delegate void OnStoragePbmOperationCompleted();
}
