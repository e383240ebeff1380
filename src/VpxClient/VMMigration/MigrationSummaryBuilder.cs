/*
 * Builds the summary-page rows for migration and NWz clone wizards: destination host, cluster and
 * resource pool, storage placement, disk formats and migration priority. For a MigrationWizard,
 * the constructor asks the wizard for its output per VM and stores one VMInfo per VM. Any other
 * wizard leaves that list empty. AddSummaryItems then joins the destination, relocation and
 * priority rows into a ListView. VIService must be set before that call, because every name lookup
 * goes through its inventory. Storage DRS recommendations come from the wizard and are shown next
 * to the chosen storage pod.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.StoragePBM;
using VirtualInfrastructure = global::QuabeVia;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Util;
using Format = EvteTo.CustomControls.Format;
using VpxClient.Common.Localization;

using VpxDebug = VpxClient.VpxDebug;
using Helper = VpxClientCommon.Util.Helper;

namespace VpxClient.VMMigration {

   /// <summary>
   /// A summary builder method that exposes the summary ListItems.
   /// </summary>
   internal class MigrationSummaryBuilder {

      /// <summary>
      /// Destination fields are filled by the constructor's wizard output, or overwritten in
      /// CreateDestinationSummary for an NWz wizard.
      /// </summary>
      private Vmomi.ComputeResource mDestComputeResource  = null;
      private Vmomi.HostSystem      mDestHostSystem       = null;
      private Vmomi.ResourcePool    mDestResourcePool     = null;

      /// <summary>
      /// The priority and hot-migration values are overwritten on each GetWizardOutput call. In the
      /// multi-VM loop, the last VM's values win.
      /// </summary>
      private Vmomi.VirtualMachine.MovePriority mMovePriority;
      private bool mBoolHotMigration = false;

      protected TocWizard mWizard;

      protected readonly static string textHost       = Resource.GetString("VMMigration.MigrationSummaryBuilder.Host");
      protected readonly static string textCluster    = Resource.GetString("VMMigration.MigrationSummaryBuilder.Cluster");
      protected readonly static string textResPool    = Resource.GetString("VMMigration.MigrationSummaryBuilder.ResourcePool");
      protected readonly static string textDatastore  = Resource.GetString("VMMigration.MigrationSummaryBuilder.Datastore");
      protected readonly static string textStoragePod = Resource.GetString("VMMigration.MigrationSummaryBuilder.StoragePod");
      protected readonly static string textDefaultLocation     = Resource.GetString("VMMigration.MigrationSummaryBuilder.DefaultLocation");
      protected readonly static string textCurrentLocation     = Resource.GetString("VMMigration.MigrationSummaryBuilder.CurrentLocation");
      protected readonly static string textConfigurationFile   = Resource.GetString("VMMigration.MigrationSummaryBuilder.ConfigurationFile");
      protected readonly static string textVirtualDisks        = Resource.GetString("VMMigration.MigrationSummaryBuilder.VirtualDisks");

      private bool mShowAdvaned = false;
      private VmomiSupport.Service mService;

      /// <summary>
      /// Holds one UserControlDiskLocator.VMInfo per VM (a single entry with a null VM in single-VM
      /// mode). It stays empty for anything but a MigrationWizard, and then CreateRelocateSummary
      /// adds no rows.
      /// </summary>
      protected ArrayList mVMInfoArray = new ArrayList();
      /// <summary>
      /// Shared across loop passes in CreateRelocateSummary. If an item's Storage is null, the name
      /// from the previous item, or the current-location text, is shown.
      /// </summary>
      private string mManagedEntityName = textCurrentLocation;

       /// <summary>
       /// Represents the Service that is used to get information from the VI Object Service layer.  In most
       /// cases, it is just the Service for the VM that has been selected in the Inventory.
       /// </summary>
       public VmomiSupport.Service VIService {
          get {
             return mService;
          }
          set {
             mService = value;
          }
       }


       /// <summary>
       /// When true, disk rows in the advanced multi-VM summary also show each disk's provisioning
       /// format.
       /// </summary>
       public bool ShowAdvanced {
          get {
             return mShowAdvaned;
          }
          set {
             mShowAdvaned = value;
          }
       }

      /// <summary>
      /// Only a MigrationWizard is queried here. For NWz, destination values are read later in
      /// CreateDestinationSummary.
      /// </summary>
      public MigrationSummaryBuilder( TocWizard wizard ) {
         mWizard = wizard;

         if( mWizard is MigrationWizard ) {
            MigrationWizard myWizard = (MigrationWizard) mWizard;

            if( myWizard.VirtualMachines != null ) {
               // Multiple VMs
               foreach( Vmomi.VirtualMachine vm in myWizard.VirtualMachines ) {
                  Vmomi.ManagedEntity storage;
                  DiskFileLocatorArray diskLocatorArray;
                  VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec diskTaskTrackerSpec;

                  // The out parameters write straight into the destination fields, so after the
                  // loop they hold the last VM's host, pool and priority.
                  myWizard.GetWizardOutput(vm, out mDestHostSystem, out mDestResourcePool, out storage, out diskLocatorArray, out mMovePriority, out diskTaskTrackerSpec, out mBoolHotMigration);

                  UserControlDiskLocator.VMInfo vmInfo = new UserControlDiskLocator.VMInfo(vm, storage, diskLocatorArray, null, diskTaskTrackerSpec);
                  mVMInfoArray.Add(vmInfo);
               }
            } else {
               // Single VM
               Vmomi.ManagedEntity storage;
               DiskFileLocatorArray diskLocatorArray;
               VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec diskTaskTrackerSpec;
               // A null VM asks the wizard for its single-VM output. The VMInfo is built with a
               // null VM, so later name and disk lookups for it get null.
               myWizard.GetWizardOutput(null, out mDestHostSystem, out mDestResourcePool, out storage, out diskLocatorArray, out mMovePriority, out diskTaskTrackerSpec, out mBoolHotMigration);

               UserControlDiskLocator.VMInfo vmInfo = new UserControlDiskLocator.VMInfo(null, storage, diskLocatorArray, null, diskTaskTrackerSpec);
               mVMInfoArray.Add(vmInfo);
            }
         }
      }

      /// <summary>
      /// For subclasses that override the Create methods. All fields keep their defaults.
      /// </summary>
      protected MigrationSummaryBuilder() {
      }

      /// <summary>
      /// Adds the destination, relocation and priority summary items to the list view.
      /// </summary>
      public virtual void AddSummaryItems(ListView listView) {
         // Row order is fixed: destination, then relocation, then priority.
         ArrayList list = new ArrayList();

         list.AddRange(CreateDestinationSummary());
         list.AddRange(CreateRelocateSummary());
         list.AddRange(CreateMovePrioritySummary());

         foreach( ListViewItem item in list ) {
            listView.Items.Add(item);
         }
      }

      /// <summary>
      /// Adds the migration priority to the summary page
      /// </summary>
      private ICollection CreateMovePrioritySummary() {
         // Always yields exactly one row.
         ArrayList list = new ArrayList();

         string migrationPriorityCaption = Resource.GetString("VMMigration.MigrationSummaryBuilder.MigrationPriority");
         string migrationPriority        = GetMovePriorityText();

         list.Add(CreateSummaryItem(migrationPriorityCaption, migrationPriority));

         return list;
      }

      /// <summary>
      /// Gets the display text for the current move priority
      /// </summary>
      private String GetMovePriorityText() {
         string priorityText = String.Empty;

         // Each known priority maps to its localized text. An unknown value asserts in debug
         // builds and returns an empty string.
         switch (mMovePriority) {
            case Vmomi.VirtualMachine.MovePriority.defaultPriority:
               priorityText = Resource.GetString("VMMigration.MigrationSummaryBuilder.DefaultPriority");
               break;
            case Vmomi.VirtualMachine.MovePriority.highPriority:
               priorityText = Resource.GetString("VMMigration.MigrationSummaryBuilder.HighPriority");
               break;
            case Vmomi.VirtualMachine.MovePriority.lowPriority:
               priorityText = Resource.GetString("VMMigration.MigrationSummaryBuilder.LowPriority");
               break;

            default:
               VpxDebug.Assert(false, "Unknown MovePriority enum value");
               break;
         }

         return priorityText;
      }

      /// <summary>
      /// Creates destination summary items.
      /// </summary>
      protected virtual ICollection CreateDestinationSummary() {
         // The host row is always added. It shows the current-location text unless a concrete
         // host, other than the pinned source host, is known. A cluster row comes before it when
         // the destination is a cluster, and a resource-pool row follows it when a pool is set.
         ArrayList lineItemsList = new ArrayList();

         bool computeResourceShowed = false;
         // We don't know the host if it is in a cluster.
         string hostName = textCurrentLocation;

         // The host should be the host we choose in MigrationWizard, it can be the unviersal pin host.
         Vmomi.HostSystem universalPinHost = null;
         // The universal pin host is the source host, and it is never shown as the destination
         // name. For NWz, the wizard's pin host, cluster and pool replace the destination fields
         // here.
         if (mWizard is MigrationWizard) {
            MigrationWizard myWizard = (MigrationWizard)mWizard;
            universalPinHost = myWizard.GetSourceHost();
         } else if (mWizard is VpxClient.VMConfig.NWz) {
            VpxClient.VMConfig.NWz myWizard = (VpxClient.VMConfig.NWz)mWizard;
            universalPinHost = myWizard.mDefaultPinHost;
            mDestHostSystem = myWizard.OutPinHost;
            mDestComputeResource = myWizard.OutCluster;
            mDestResourcePool = myWizard.OutResPool;
         }

         // Check the destination cluster or host
         if (mDestComputeResource != null) {
            // For a cluster, the cluster name is shown and the host row keeps the current-location
            // text, unless mDestHostSystem names another host below.
            if (mDestComputeResource is Vmomi.ClusterComputeResource) {
               // Cluster
               lineItemsList.Add(CreateSummaryItem(textCluster, mService.Inventory.GetName(mDestComputeResource)));
            } else {
               // Host
               Vmomi.HostSystem hostTemp = mService.Inventory.HostFor[mDestComputeResource];
               // For a standalone compute resource, its host is resolved through the inventory. If
               // it is the pin host, the name stays as current location. Either way,
               // computeResourceShowed stops mDestHostSystem from replacing the name below.
               if (hostTemp != null) {
                  if (hostTemp != universalPinHost) {
                     hostName = mService.Inventory.GetName(hostTemp);
                  }
                  computeResourceShowed = true;
               }
            }
         }

         // Show the host name if we know it and it isn't in a compute resource
         if (mDestHostSystem != null && mDestHostSystem != universalPinHost && !computeResourceShowed) {
            // Example: destination host A, source pin host B, no compute resource: the host row
            // shows A's name. If the destination is B itself, it shows the current-location text.
            hostName = mService.Inventory.GetName(mDestHostSystem);
         }

         lineItemsList.Add(CreateSummaryItem(textHost, hostName));

         if (mDestResourcePool != null) {
            lineItemsList.Add(CreateSummaryItem(textResPool, mService.Inventory.GetName(mDestResourcePool)));
         }

         return lineItemsList;
      }

      /// <summary>
      /// Creates the relocate summary items.
      /// </summary>
      protected virtual ICollection CreateRelocateSummary() {
         // Not applicable to all scenarios
         if (mWizard == null) {
            // With no wizard, this returns null instead of a list.
            return null;
         }

         ArrayList lineItemsList = new ArrayList();

         // Storage DRS 
         Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore> recommendedConfigFilePath = null;
         Dictionary<DiskFileLocator, Vmomi.Datastore> recommendedVMDKPaths = null;

         // Advanced mode writes a block per VM: VM name, configuration file location, one row per
         // disk and storage profiles. Base mode writes one storage row and profiles, then leaves
         // the loop after the first item.
         foreach (UserControlDiskLocator.VMInfo item in mVMInfoArray) {
            if (item.Storage != null) {
               mManagedEntityName = UserControlDiskLocator.DatastoreUtils.GetEntityName(item.Storage);
            }

            bool isAdvancedMode = false;

            // Recommendations are reset per item so one wizard type's values never carry over to
            // the next VM.
            recommendedConfigFilePath = null;
            recommendedVMDKPaths = null;

            // VMotion, AddDisk
            if (mWizard is MigrationWizard) {
               MigrationWizard wizard = (MigrationWizard)mWizard;
               isAdvancedMode = wizard.IsAdvancedMode;

               // MigrationWizard supplies Storage DRS recommendations keyed by VM for config files
               // and by DiskFileLocator for disks.
               recommendedConfigFilePath = wizard.RecommendedVmxDatastore;
               recommendedVMDKPaths = wizard.RecommendedVdiskDatastore;
            }

            // VM Config Wizard
            if (mWizard is VpxClient.VMConfig.NWz) {
               VpxClient.VMConfig.NWz NWzWizard = (VpxClient.VMConfig.NWz)mWizard;

               isAdvancedMode = NWzWizard.AdvancedMode;
               recommendedVMDKPaths = NWzWizard.RecommendedCloneDiskLocatorDatastores;

               // NWz has only one VM, so a one-entry dictionary maps the original VM to its
               // recommended datastore.
               recommendedConfigFilePath = new Dictionary<Vmomi.VirtualMachine, Vmomi.Datastore>();
               recommendedConfigFilePath.Add(NWzWizard.OriginalVM, NWzWizard.OutRecommendedDatastore);
            }
            
            // The per-disk layout is used only in advanced mode and when the item has at least one
            // disk locator. Otherwise the single storage row below is used.
            if (isAdvancedMode && item.DiskFileLocators != null && item.DiskFileLocators.Count > 0) {
               // Multi-VMs Summary
               lineItemsList.Add(CreateSummaryItem(mService.Inventory.GetName(item.VirtualMachine), string.Empty));

               // Need to get the configuration file path...
               string configFilePathName = string.Format(Resource.GetString("VMMigration.MigrationSummaryBuilder.ConfigurationFileName"), textConfigurationFile);

               // Recommendation
               if (item.Storage is Vmomi.StoragePod && recommendedConfigFilePath != null) {
                  // For a storage pod, the config-file row shows the pod plus its recommended
                  // datastore, or the none-recommended text if the VM has no entry.
                  Vmomi.Datastore recStorage = null;
                  recommendedConfigFilePath.TryGetValue(item.VirtualMachine, out recStorage);
                  mManagedEntityName = GetRecommendedDatastoreStringFormatted(item.Storage, recStorage);
               }
               
               // This row uses mManagedEntityName, which is the pod-with-recommendation string for
               // a storage pod or the plain storage name otherwise.
               lineItemsList.Add(CreateSummaryItem(configFilePathName, mManagedEntityName));

               // Add disk locations
               bool showDiskProvisioningType = false;
               if (ShowAdvanced) {
                  showDiskProvisioningType = true;
               }

               // Disk rows use the VM from this item, so FindVirtualDisk can match each locator's
               // disk id against that VM's devices.
               lineItemsList.AddRange(CreateDiskLocatorsSummary(item.VirtualMachine, item.DiskFileLocators, showDiskProvisioningType, item.Storage, recommendedVMDKPaths));

               // Add any assigned policies
               if (item.VirtualDiskTaskTrackerSpec != null) {
                  // The policy row is added only when the tracker returns a non-empty list of
                  // profile names.
                  string pbmProfilesNames = item.VirtualDiskTaskTrackerSpec.GetAssociatedStorageProfilesNames();
                  if (!string.IsNullOrEmpty(pbmProfilesNames)) {
                     lineItemsList.Add(CreateSummaryItem(Resource.GetString("VMMigration.MigrationSummaryBuilder.StorageProfilesTabbed"), pbmProfilesNames));
                  }
               }
            } else {
               // Single-VM or base mode
               string storageType, storageName;
               // A storage pod is shown as a pod row with a recommended datastore. Any other
               // storage is shown as a datastore row with its entity name.
               if (item.Storage is Vmomi.StoragePod) {
                  storageType = textStoragePod;

                  // Recommendation
                  Vmomi.Datastore recStorage = null;
                  // The VM's config-file recommendation is tried first.
                  if (recommendedConfigFilePath != null) {
                     recommendedConfigFilePath.TryGetValue(item.VirtualMachine, out recStorage);
                  }
                  if (recStorage == null) {
                     // To handle the case where the VMDK is added to a SDRS. It doesn't have a recommended config file path.
                     // Search the first vmdk to reflect this single vm case.
                     foreach (DiskFileLocator vmdkLocator in recommendedVMDKPaths.Keys) {
                        // Without a config-file recommendation, the first disk recommendation for
                        // this VM is used. Dictionary key order decides which disk that is.
                        if (vmdkLocator.VirtualMachine.Equals(item.VirtualMachine)) {
                           recommendedVMDKPaths.TryGetValue(vmdkLocator, out recStorage);
                           break;
                        }
                     }
                  }

                  // recStorage may still be null here, and then the none-recommended text is
                  // appended.
                  storageName = GetRecommendedDatastoreStringFormatted(item.Storage, recStorage);
               } else {
                  storageType = textDatastore;
                  storageName = mManagedEntityName;
               }

               lineItemsList.Add(CreateSummaryItem(storageType, storageName));

               // Add any assigned policies
               if (item.VirtualDiskTaskTrackerSpec != null) {
                  string pbmProfilesNames = item.VirtualDiskTaskTrackerSpec.GetAssociatedStorageProfilesNames();
                  if (!string.IsNullOrEmpty(pbmProfilesNames)) {
                     lineItemsList.Add(CreateSummaryItem(Resource.GetString("VMMigration.MigrationSummaryBuilder.StorageProfiles"), pbmProfilesNames));
                  }
               }
               // Base mode summarizes only the first VMInfo. Later items in the list are not
               // shown.
               break;
            }
         }

         return lineItemsList;
      }

      /// <summary>
      /// Produces the selected entity's name followed by the recommended-datastore text (formatted
      /// with the recommendation's name), or by the none-recommended text when recStorage is null.
      /// </summary>
      private static string GetRecommendedDatastoreStringFormatted(Vmomi.ManagedEntity entity, Vmomi.ManagedEntity recStorage) {
         System.Text.StringBuilder sb = new System.Text.StringBuilder();

         string enititySelectedName = UserControlDiskLocator.DatastoreUtils.GetEntityName(entity);
         sb.Append(enititySelectedName);

         if (recStorage != null) {
            string recStorageName = UserControlDiskLocator.DatastoreUtils.GetEntityName(recStorage);
            sb.AppendFormat(Resource.GetString("Wizard.Summary.SDRS.RecommendedDatastore"), recStorageName);
         } else {
            sb.Append(Resource.GetString("Wizard.Summary.SDRS.NoneRecommendedDatastore"));
         }

         return sb.ToString();
      }

      /// <summary>
      /// Creates a new Summary item.
      /// </summary>
      /// <param name="name">The name, or the first column in this new row.</param>
      /// <param name="val">The value, or the second column in this new row.</param>
      private static object CreateSummaryItem(string name, string val) {
         // The ListViewItem's own text is the first column and the single sub-item is the second.
         return new ListViewItem(name) { SubItems = { val } };
      }

      /// <summary>
      /// Creates the disk locators summary.
      /// </summary>
      /// <param name="diskLocatorArray">The disk locator array.</param>
      /// <param name="entity">The storage.</param>
      /// <param name="diskRecommendedDatastore">The disk rec datastore.</param>
      private static ICollection CreateDiskLocatorsSummary(Vmomi.VirtualMachine vm, DiskFileLocatorArray diskLocatorArray, bool showDiskProvisioningType, Vmomi.ManagedEntity entity, Dictionary<DiskFileLocator, Vmomi.Datastore> diskRecommendedDatastore) {
         // Create a list of summary items for the disk locators
         ArrayList lineItemsList = new ArrayList();
         // A null locator array yields an empty list. Each locator yields exactly one row: disk
         // description, then location.
         if (diskLocatorArray != null) {
            foreach (DiskFileLocator diskFileLocator in diskLocatorArray) {
               // Get the disk description
               int diskId = diskFileLocator.DiskId;
               // The description lookup needs the disk's device key to match the locator's DiskId
               // on the VM's current config.
               Vmomi.Vm.Device.VirtualDisk virtualDisk = FindVirtualDisk(vm, diskId);
               string diskDescription = GetVirtualDiskDescription(virtualDisk);

               // Get the disk location
               string diskLocation = textDefaultLocation;
               // A locator on a storage pod shows the pod with its per-disk recommendation. Any
               // other entity is named through its own service's topology. The default-location
               // text is always replaced, because both branches assign diskLocation.
               Vmomi.ManagedEntity sdrsEntity = diskFileLocator.Storage.Entity;
               if (sdrsEntity is Vmomi.StoragePod) {
                  Vmomi.Datastore recStorage = null;
                  if (diskRecommendedDatastore != null) {
                     diskRecommendedDatastore.TryGetValue(diskFileLocator, out recStorage);
                  }
                  diskLocation = GetRecommendedDatastoreStringFormatted(sdrsEntity, recStorage);
               } else {
                  // assert that the value is not null
                  VpxDebug.Assert(sdrsEntity != null);
                  // get the name of the storage from the inventory
                  diskLocation = sdrsEntity.Service.Inventory.Topology.NameOf(sdrsEntity);
               }

               // Get the disk provisioning type
               string diskProvisioningType = string.Empty;
               // The format is appended only when requested. A null backing means the format is
               // left as is, and a FlatVer2 backing is checked for eager scrub first, then thin.
               // Any other backing type leaves the format text empty.
               if (showDiskProvisioningType) {
                  string diskFormat = string.Empty;
                  Vmomi.Vm.Device.VirtualDevice.BackingInfo backingInfo = diskFileLocator.DiskLocator.DiskBackingInfo;
                  if (backingInfo == null) {
                     diskFormat = Resource.GetString("VMMigration.DiskFormat.Leave");
                  } else if (backingInfo is Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo) {
                     Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo f2BackingInfo = backingInfo as Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo;
                     // Eager scrub wins over thin, so a backing with both flags set shows the
                     // cluster-features text.
                     if (f2BackingInfo.EagerlyScrub == true) {
                        diskFormat = Resource.GetString("VMMigration.DiskFormat.SupportClusterFeatures");
                     } else if (f2BackingInfo.ThinProvisioned == true) {
                        // Thin
                        diskFormat = Resource.GetString("VMMigration.DiskFormat.Thin");
                     } else {
                        // Flat - Eager Zero or Lazy Zero
                        diskFormat = Resource.GetString("VMMigration.DiskFormat.FlatDisk");
                     }
                  }

                  diskProvisioningType = String.Format(Resource.GetString("VMMigration.MigrationSummaryBuilder.DiskFormat"), diskFormat);

                  // The location and format are joined in one localized string, and escaped
                  // backslashes are then unescaped for display.
                  diskLocation = String.Format(Resource.GetString("VMMigration.MigrationSummaryBuilder.Location"), diskLocation, diskProvisioningType);

                  // unescape backslash, if present
                  diskLocation = Helper.UnescapeSpecialCharacters(diskLocation);
               }

               // Add the disk and location to the summary
               string desc = String.Format(Resource.GetString("VMMigration.MigrationSummaryBuilder.DiskLocatorName"), diskDescription);
               lineItemsList.Add(CreateSummaryItem(desc, diskLocation));
            }
         }

         return lineItemsList;
      }

      /// <summary>
      /// Walks the VM's current hardware devices for a VirtualDisk whose Key equals diskId. A null
      /// VM, config or hardware gives null. On duplicate keys the first match is kept and a debug
      /// assert fires.
      /// </summary>
      private static Vmomi.Vm.Device.VirtualDisk FindVirtualDisk(Vmomi.VirtualMachine virtualMachine, int diskId) {
         Vmomi.Vm.Device.VirtualDisk result = null;

         if (virtualMachine != null) {
            Vmomi.Vm.ConfigInfo configInfo = virtualMachine.GetConfig();
            if (configInfo != null) {
               Vmomi.Vm.VirtualHardware hardware = configInfo.Hardware;
               if (hardware != null) {
                  Vmomi.Vm.Device.VirtualDeviceArray virtualDevices = hardware.Device;
                  foreach (Vmomi.Vm.Device.VirtualDevice device in virtualDevices) {
                     if (device is Vmomi.Vm.Device.VirtualDisk) {
                        Vmomi.Vm.Device.VirtualDisk temp = device as Vmomi.Vm.Device.VirtualDisk;
                        if (temp.Key == diskId) {
                           if (result == null) {
                              result = temp;
                           } else {
                              VpxDebug.Assert(false, "VirtualDisk.Key dup");
                           }
                        }
                     }
                  }
               }
            }
         }

         return result;
      }

      private static string GetVirtualDiskDescription(Vmomi.Vm.Device.VirtualDisk virtualDisk) {
         long capacity = virtualDisk.CapacityInKB;
         // CapacityInKB is formatted with 1024 as the unit base and two decimals, starting from
         // the "k" unit.
         string capacityFormatted = Format.Storage((float)capacity, 2, "k", null, "B", 1024L);

         Vmomi.Description virtualDiskDescription = virtualDisk.DeviceInfo;
         string desc;

         // With device info, the text is the label followed by the capacity in parentheses.
         // Without it, only the capacity is shown.
         if (virtualDiskDescription != null) {
            desc = String.Format("{0} ({1})",
                                          virtualDiskDescription.Label, capacityFormatted);
         } else {
            desc = String.Format("{0}", capacityFormatted);

         }

         return desc;
      }
   }
}
