// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VISoap.Support {
   using System.Reflection;
   using QuabeVia.Soap.Interfaces;
   /// <summary>
   /// The initializer registers Sps CLR types and methods with their SOAP names for the storage
   /// profile, capability, compliance and disk-tracking types. Its method keys follow the same
   /// dotted paths the proxies use as VmodlSupport.MetaTypes descriptors.
   /// </summary>
   public class SoapNameMapSpsObjects : ISoapMappingInitializer {
      /// <summary>
      /// The shared instance is created once at class initialization.
      /// </summary>
      public static ISoapMappingInitializer Instance = new SoapNameMapSpsObjects();
      public Assembly VmodlAssembly {
         // The assembly returned is that of the runtime type.
         get { return GetType().Assembly; }
      }
      public void FillNameMap(ISoapNameMap map) {
         map.AddTypeMap(typeof(global::Sps.StorageProfileServer), "StorageProfileServer");
         map.AddTypeMap(typeof(global::Sps.Datastore.StorageCapabilityService), "StorageCapabilityService");
         map.AddTypeMap(typeof(global::Sps.Datastore.StorageCapability), "StorageCapability");
         map.AddTypeMap(typeof(global::Sps.Datastore.StorageLabelCapability), "StorageLabelCapability");
         // Nested types are flattened by concatenation: StorageLabelCapability.Information becomes
         // StorageLabelCapabilityInformation.
         map.AddTypeMap(typeof(global::Sps.Datastore.StorageLabelCapability.Information), "StorageLabelCapabilityInformation");
         map.AddTypeMap(typeof(global::Sps.Datastore.SystemLabelCapability), "SystemLabelCapability");
         map.AddTypeMap(typeof(global::Sps.Datastore.CustomLabelCapability), "CustomLabelCapability");
         // The class ProfileManager is registered as ProfileProfileManager, so the SOAP name
         // differs from the simple class name.
         map.AddTypeMap(typeof(global::Sps.Profile.ProfileManager), "ProfileProfileManager");
         map.AddTypeMap(typeof(global::Sps.Profile.StorageProfile), "StorageProfile");
         // The two nested StorageProfile types map to StorageProfileConfigInfo and
         // StorageProfileLabelConfigSpec.
         map.AddTypeMap(typeof(global::Sps.Profile.StorageProfile.ConfigInfo), "StorageProfileConfigInfo");
         map.AddTypeMap(typeof(global::Sps.Profile.StorageProfile.LabelConfigSpec), "StorageProfileLabelConfigSpec");
         // ComplianceManager likewise takes a Profile prefix and becomes ProfileComplianceManager.
         map.AddTypeMap(typeof(global::Sps.Profile.ComplianceManager), "ProfileComplianceManager");
         map.AddTypeMap(typeof(global::Sps.Profile.VirtualMachineDisk), "VirtualMachineDisk");
         map.AddTypeMap(typeof(global::Sps.Profile.ComplianceResultForVmDisk), "ComplianceResultForVmDisk");
         map.AddTypeMap(typeof(global::Sps.Profile.RollupComplianceResult), "RollupComplianceResult");
         map.AddTypeMap(typeof(global::Sps.VirtualDiskTaskTracker), "VirtualDiskTaskTracker");
         map.AddTypeMap(typeof(global::Sps.VirtualDiskMarker), "VirtualDiskMarker");
      }
      public void FillMethodMap(ISoapMethodMap map) {
         // Each key must match the descriptor path used in the proxy. For example,
         // Sps.Profile.ProfileManager.QueryProfile here pairs with the MetaTypes path in
         // ProfileManager.QueryProfile.
         map.AddMethod("Sps.StorageProfileServer.QueryServerGuid", "QueryServerGuid");
         map.AddMethod("Sps.Datastore.StorageCapabilityService.QueryLabelCapabilityInfo", "QueryLabelCapabilityInfo");
         map.AddMethod("Sps.Datastore.StorageCapabilityService.QueryDatastoreCapability", "QueryDatastoreCapability");
         map.AddMethod("Sps.Datastore.StorageCapabilityService.QueryStoragePODCapability", "QueryStoragePODCapability");
         map.AddMethod("Sps.Datastore.StorageCapabilityService.CreateCustomLabelCapability", "CreateCustomLabelCapability");
         map.AddMethod("Sps.Datastore.StorageCapability.AssociateDatastore", "AssociateDatastore");
         map.AddMethod("Sps.Datastore.StorageCapability.DissociateDatastore", "DissociateDatastore");
         map.AddMethod("Sps.Datastore.StorageLabelCapability.QueryInformation", "QueryInformation");
         map.AddMethod("Sps.Datastore.CustomLabelCapability.UpdateDescription", "UpdateDescription");
         map.AddMethod("Sps.Datastore.CustomLabelCapability.Destroy", "Destroy");
         // These six keys cover every operation on ProfileManager, in the order its proxy declares
         // them.
         map.AddMethod("Sps.Profile.ProfileManager.QueryProfileConfigInfo", "QueryProfileConfigInfo");
         map.AddMethod("Sps.Profile.ProfileManager.CreateStorageProfile", "CreateStorageProfile");
         map.AddMethod("Sps.Profile.ProfileManager.QueryProfile", "QueryProfile");
         map.AddMethod("Sps.Profile.ProfileManager.FindAssociatedStorageProfile", "FindAssociatedStorageProfile");
         map.AddMethod("Sps.Profile.ProfileManager.FindAssociatedProfileForDisk", "FindAssociatedProfileForDisk");
         map.AddMethod("Sps.Profile.ProfileManager.UpdateStorageProfile", "UpdateStorageProfile");
         // The StorageProfile keys cover its seven proxy operations, from QueryConfigInfo through
         // DestroyStorageProfile.
         map.AddMethod("Sps.Profile.StorageProfile.QueryConfigInfo", "QueryConfigInfo");
         map.AddMethod("Sps.Profile.StorageProfile.QueryName", "QueryName");
         map.AddMethod("Sps.Profile.StorageProfile.QueryEntity", "QueryEntity");
         map.AddMethod("Sps.Profile.StorageProfile.QueryAssociatedDisk", "QueryAssociatedDisk");
         map.AddMethod("Sps.Profile.StorageProfile.QueryMatchingDatastore", "QueryMatchingDatastore");
         map.AddMethod("Sps.Profile.StorageProfile.QueryMatchingStoragePod", "QueryMatchingStoragePod");
         map.AddMethod("Sps.Profile.StorageProfile.DestroyStorageProfile", "DestroyStorageProfile");
         map.AddMethod("Sps.Profile.ComplianceManager.CheckStorageProfileCompliance", "CheckStorageProfileCompliance");
         map.AddMethod("Sps.Profile.ComplianceManager.CheckComplianceForVmDisk", "CheckComplianceForVmDisk");
         map.AddMethod("Sps.Profile.ComplianceManager.QueryComplianceStatusForVmDisk", "QueryComplianceStatusForVmDisk");
         map.AddMethod("Sps.Profile.ComplianceManager.CheckRollupCompliance", "CheckRollupCompliance");
         map.AddMethod("Sps.Profile.ComplianceManager.QueryRollupComplianceStatus", "QueryRollupComplianceStatus");
         // QueryMatchingDatastore and QueryMatchingStoragePod are registered under both
         // StorageProfile and ComplianceManager with the same bare names. Only the dotted key
         // tells the two apart.
         map.AddMethod("Sps.Profile.ComplianceManager.QueryMatchingDatastore", "QueryMatchingDatastore");
         map.AddMethod("Sps.Profile.ComplianceManager.QueryMatchingStoragePod", "QueryMatchingStoragePod");
         // TrackTask is the sole operation of VirtualDiskTaskTracker.
         map.AddMethod("Sps.VirtualDiskTaskTracker.TrackTask", "TrackTask");
      }
   }
}
