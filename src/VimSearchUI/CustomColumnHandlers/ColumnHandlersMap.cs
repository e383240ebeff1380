/*
 * Builds one lookup table in the static constructor and reads from it afterwards. The table pairs
 * each searchable target kind and result property path with the column handler that formats and
 * titles that column. Each registration chains ForType, ForColumn and ApplyFormatter on the shared
 * FormatterSpec, so adding a column takes one more chain in the block for its target kind. Every
 * registration creates its own handler instance. Each title comes from the internal resource
 * class, which the String alias here names instead of System.String.
 */
using System;
using String = VimSearchUI.Resources.InternalResource;
using QuabeVia;
using EvteTo.SearchControls.Configuration;
using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VimSearchUI.CustomColumnHandlers {
   /// <summary>
   /// This is a static class with no per-instance state. Callers reach the table only through
   /// GetColumnHandler.
   /// </summary>
   internal static class ColumnHandlersMap {

      /// <summary>
      /// The static constructor fills this spec, and no other member here adds to it, so every
      /// lookup sees the same set of registrations.
      /// </summary>
      private static readonly FormatterSpec mFormatterSpec;

      /// <summary>
      /// The runtime runs this once, before the first use of the class. If any handler constructor
      /// or registration throws, the type fails to initialize and later calls to GetColumnHandler
      /// throw TypeInitializationException.
      /// </summary>
      static ColumnHandlersMap() {
         // The spec must exist before the chained registrations below, because each of them writes
         // into this one instance.
         mFormatterSpec = new FormatterSpec();

         /// Targets: VM Search
         /// <vim.ServiceInstance>.content
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content)
                       .ApplyFormatter(new DefaultColumnHandler(String.VCInfo));

         /// <vm>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
                       .ApplyFormatter(new VMNameColumnHandler(String.Name));

         /// <vm>.runtime.powerState
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState)
                       .ApplyFormatter(new VMStateColumnHandler(String.PowerState));

         /// <vm>.overallStatus
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.OverallStatus)
                       .ApplyFormatter(new MEStatusColumnHandler(String.Status));

         /// <vm>.guest.toolsRunningStatus
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_)
                       .ApplyFormatter(new ToolsRunningStatusColumnHandler(String.VMToolsRunningStatus));

         /// <vm>.guest.toolsVersionStatus2
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2)
                       .ApplyFormatter(new ToolsVersionStatusColumnHandler(String.VMToolsVersionStatus));
                       
         /// <vm>.config.guestFullName
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.GuestFullName)
                       .ApplyFormatter(new GuestOsColumnHandler(String.GuestOS));

         /// <vm>.config.hardware.numCpu
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.NumCPU)
                       .ApplyFormatter(new DefaultColumnHandler(String.CPUCount));

         /// <vm>.config.annotation
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Annotation)
                       .ApplyFormatter(new MultilineColumnHandler(String.VMNotes));

         /// <vm>.config.uuid
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Uuid)
                       .ApplyFormatter(new DefaultColumnHandler(String.UUID));

         /// <vm>.guest.ipAddress
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.IpAddress)
                       .ApplyFormatter(new DefaultColumnHandler(String.IPAddress));
         
         /// <CustomField>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.FieldDef.PropertyPath.Name)
                       .ApplyFormatter(new DefaultColumnHandler(String.Name));

         // Values of string custom fields on a VM appear under the Value title.
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.StringValue.PropertyPath.Value)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));

         // The custom field Key path also takes the Value title. This pair of custom field entries
         // recurs unchanged in the Host, Network, Datastore and VMFolder blocks.
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.Value.PropertyPath.Key)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));


         /// <vim.host.virtualNic>.spec.ip.ipAddress
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Host.VirtualNic.PropertyPath.Spec.Ip.IpAddress)
                       .ApplyFormatter(new DefaultColumnHandler(String.HostIpAddress));


         /// <vim.HostSystem>.runtime.powerState
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.PowerState)
                       .ApplyFormatter(new HostPowerStateColumnHandler(String.HostPowerState));

         /// <vm>.runtime.host
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host)
                       .ApplyFormatter(new VmHostColumnHandler(String.VMHost));

         /// <HostSystem>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Name)
                       .ApplyFormatter(new HostNameColumnHandler(String.HostSystem));

         /// <HostSystem>.runtime.connectionState              
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState)
                       .ApplyFormatter(new HostConnectionStateColumnHandler(String.VMHostConnectionState));
        

         /// <Network>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Network.PropertyPath.Name)
                       .ApplyFormatter(new NetworkColumnHandler(String.VMNetwork));

         /// <Datastore>.name
         /// <Datastore>.info.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Name)
                       .ApplyFormatter(new DatastoreColumnHandler(String.VMDatastore));
                       
         // Datastore info.name gets a second DatastoreColumnHandler with the same VMDatastore
         // title as the top-level name path. A VM search therefore shows one heading whichever of
         // the two paths a column uses.
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Info_.Name)
                       .ApplyFormatter(new DatastoreColumnHandler(String.VMDatastore));


         /// <Datastore>.info.freeSpace
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Info_.FreeSpace)
                       .ApplyFormatter(new StorageSizeColumnHandler(String.VMDatastoreFreeSpace));


         /// <Folder>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Folder.PropertyPath.Name)
                       .ApplyFormatter(new FolderColumnHandler(String.FolderName));


         /// <Cluster>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.ClusterName, String.ComputeResource));


         /// <Datacenter>.name
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Vmomi.Datacenter.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.DatacenterName, String.Datacenter));
         
         // VM storage policy rollup compliance status comes from the Sps meta types rather than
         // Vmomi and has its own compliance handler.
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Sps.Profile.RollupComplianceResult.PropertyPath.RollupComplianceStatus)
                       .ApplyFormatter(new SPSComplianceColumnHandler(String.SPSComplianceColumn));

         // The oldest check time of the same rollup result is rendered by the plain
         // DefaultColumnHandler under the SPSPolicyNameColumn resource title.
         mFormatterSpec.ForType(SearchableType.VM)
                       .ForColumn(MetaTypes.Sps.Profile.RollupComplianceResult.PropertyPath.OldestCheckTime)
                       .ApplyFormatter(new DefaultColumnHandler(String.SPSPolicyNameColumn));
                       
         /// Targets: Host Search
         /// <vim.ServiceInstance>.content
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content)
                       .ApplyFormatter(new DefaultColumnHandler(String.VCInfo));
                                              
         /// <HostSystem>.name
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Name)
                       .ApplyFormatter(new HostNameColumnHandler(String.Name));
                       
         /// <HostSystem>.runtime.bootTime
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.BootTime)
                       .ApplyFormatter(new UpTimeColumnHandler(String.Uptime));
                       
         /// <HostSystem>.runtime.connectionState              
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState)
                       .ApplyFormatter(new HostConnectionStateColumnHandler(String.HostState));

         /// <HostSystem>.runtime.powerState
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.PowerState)
                       .ApplyFormatter(new HostPowerStateColumnHandler(String.PowerState));

         /// <vim.host.virtualNic>.spec.ip.ipAddress
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Host.VirtualNic.PropertyPath.Spec.Ip.IpAddress)
                       .ApplyFormatter(new DefaultColumnHandler(String.IPAddress));
                       
         /// <vim.host.IpConfig>.ipAddress
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Host.IpConfig.PropertyPath.IpAddress)
                       .ApplyFormatter(new DefaultColumnHandler(String.IPAddress));
                       
         /// <CustomField>.data.name
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.FieldDef.PropertyPath.Name)
                       .ApplyFormatter(new DefaultColumnHandler(String.Name));

         /// <CustomField>.data.Value
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.StringValue.PropertyPath.Value)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));


         // This mirrors the VM block: the custom field Key path on hosts is also titled Value.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.Value.PropertyPath.Key)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));

         /// <Network>.name
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Network.PropertyPath.Name)
                       .ApplyFormatter(new NetworkColumnHandler(String.HostNetwork));

                       
         // Both datastore name paths are registered for Host searches under the HostDatastore
         // title. This parallels the VM pair, which uses VMDatastore.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Name)
                       .ApplyFormatter(new DatastoreColumnHandler(String.HostDatastore));
      
         // This registration covers the info.name path with its own handler instance and the same
         // HostDatastore title.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Info_.Name)
                       .ApplyFormatter(new DatastoreColumnHandler(String.HostDatastore));


         // In a Host search, VM names go through ImageTextColumnHandler, which takes a second
         // resource argument besides the title. This differs from the VMNameColumnHandler used
         // when VMs are the search target.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.VM, String.virtualMachine));                    

         // VM power state keeps the VM state handler but uses the VMPowerState title. This sets it
         // apart from the host's own PowerState column registered above.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState)
                       .ApplyFormatter(new VMStateColumnHandler(String.VMPowerState));


         // Each target kind that registers VM Tools running status uses the same handler and the
         // VMToolsRunningStatus title.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_)
                       .ApplyFormatter(new ToolsRunningStatusColumnHandler(String.VMToolsRunningStatus));
                                              

         // This is the version status column that pairs with the running status entry above, and
         // it is titled the same way in every block that has it.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2)
                       .ApplyFormatter(new ToolsVersionStatusColumnHandler(String.VMToolsVersionStatus));

         // Host searches title folder names Folder, while the VM block uses FolderName for the
         // same path.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Folder.PropertyPath.Name)
                       .ApplyFormatter(new FolderColumnHandler(String.Folder));

         // The cluster and datacenter entries repeat the VM block unchanged, including the
         // resource passed as the second ImageTextColumnHandler argument.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.ClusterName, String.ComputeResource));


         // Datacenter name column for Host search results, through the same image and text handler
         // as the cluster entry.
         mFormatterSpec.ForType(SearchableType.Host)
                       .ForColumn(MetaTypes.Vmomi.Datacenter.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.DatacenterName, String.Datacenter));

         /// Targets: Network Search
         /// <vim.ServiceInstance>.content
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content)
                       .ApplyFormatter(new DefaultColumnHandler(String.VCInfo));


         // Networks are the target here, so their name column takes the plain Name title. The
         // VMNetwork and HostNetwork titles are used when networks appear as related objects in
         // other searches.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.Network.PropertyPath.Name)
                       .ApplyFormatter(new NetworkColumnHandler(String.Name));

         // Folder name column for Network searches, under the short Folder title.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.Folder.PropertyPath.Name)
                       .ApplyFormatter(new FolderColumnHandler(String.Folder));


         // VM names related to a network use ImageTextColumnHandler with the VM title, as they do
         // in Host searches.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.VM, String.virtualMachine));
                       
         // Host names related to a network keep HostNameColumnHandler under the HostSystem title,
         // as in the VM block.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Name)
                       .ApplyFormatter(new HostNameColumnHandler(String.HostSystem));

         // VM Tools running status for Network searches, with the same handler and title as the
         // other kinds.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_)
                       .ApplyFormatter(new ToolsRunningStatusColumnHandler(String.VMToolsRunningStatus));
                
         // VM Tools version status for Network searches, paired with the entry above.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2)
                       .ApplyFormatter(new ToolsVersionStatusColumnHandler(String.VMToolsVersionStatus));
                
         // Custom field names for networks use the Name title.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.FieldDef.PropertyPath.Name)
                       .ApplyFormatter(new DefaultColumnHandler(String.Name));

         // String custom field values for networks use the Value title.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.StringValue.PropertyPath.Value)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));
                       
         // The custom field Key path for networks also takes the Value title, matching the other
         // kinds.
         mFormatterSpec.ForType(SearchableType.Network)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.Value.PropertyPath.Key)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));
                       

         /// Targets: Datastore Search
         /// <vim.ServiceInstance>.content
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content)
                       .ApplyFormatter(new DefaultColumnHandler(String.VCInfo));

         // With datastores as the target, the name path takes the Identification title rather than
         // Name.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Name)
                       .ApplyFormatter(new DatastoreColumnHandler(String.Identification));

         // The info.name path gets the same Identification title and handler type, so both name
         // paths give one heading.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Info_.Name)
                       .ApplyFormatter(new DatastoreColumnHandler(String.Identification));
                       
         // Capacity goes through StorageSizeColumnHandler, the same handler the VM block uses for
         // datastore free space.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Capacity)
                       .ApplyFormatter(new StorageSizeColumnHandler(String.Capacity));

         // Free space reads the info path, and it gets the FreeSpace title in place of the VM
         // block's VMDatastoreFreeSpace.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.Datastore.PropertyPath.Info_.FreeSpace)
                       .ApplyFormatter(new StorageSizeColumnHandler(String.FreeSpace));

         // Folder name column for Datastore searches, under the Folder title.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.Folder.PropertyPath.Name)
                       .ApplyFormatter(new FolderColumnHandler(String.Folder));

         // VM names related to a datastore use ImageTextColumnHandler, as in Host and Network
         // searches.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
                       .ApplyFormatter(new ImageTextColumnHandler(String.VM, String.virtualMachine));
         
         // Host names related to a datastore use HostNameColumnHandler under the HostSystem title.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.HostSystem.PropertyPath.Name)
                       .ApplyFormatter(new HostNameColumnHandler(String.HostSystem));
                       
         // Custom label capabilities from the Sps types are titled CapabilityName.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Sps.Datastore.CustomLabelCapability.PropertyPath.Label)
                       .ApplyFormatter(new DefaultColumnHandler(String.CapabilityName));
                       
         // System label capabilities share the CapabilityName title, so either label kind gets the
         // same heading.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Sps.Datastore.SystemLabelCapability.PropertyPath.Label)
                       .ApplyFormatter(new DefaultColumnHandler(String.CapabilityName));         

         // VM Tools running status for Datastore searches.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_)
                       .ApplyFormatter(new ToolsRunningStatusColumnHandler(String.VMToolsRunningStatus));
                
         // VM Tools version status for Datastore searches.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2)
                       .ApplyFormatter(new ToolsVersionStatusColumnHandler(String.VMToolsVersionStatus));
                
         // Custom field names for datastores use the Name title.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.FieldDef.PropertyPath.Name)
                       .ApplyFormatter(new DefaultColumnHandler(String.Name));

         // String custom field values for datastores use the Value title.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.StringValue.PropertyPath.Value)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));
                       
         // The custom field Key path for datastores takes the Value title, as in every other
         // block.
         mFormatterSpec.ForType(SearchableType.Datastore)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.Value.PropertyPath.Key)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));
                       

         /// Targets: Folder Search
         /// <vim.ServiceInstance>.content
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.ServiceInstance.PropertyPath.Content)
                       .ApplyFormatter(new DefaultColumnHandler(String.VCInfo));

         // The Folder search block registers under the VMFolder kind. The folder's own name uses
         // FolderColumnHandler with the Name title rather than Folder.
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.Folder.PropertyPath.Name)
                       .ApplyFormatter(new FolderColumnHandler(String.Name));
                       
         // VM Tools running status for VMFolder searches.
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsRunningStatus_)
                       .ApplyFormatter(new ToolsRunningStatusColumnHandler(String.VMToolsRunningStatus));
                
         // VM Tools version status for VMFolder searches.
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.VirtualMachine.PropertyPath.Guest.ToolsVersionStatus2)
                       .ApplyFormatter(new ToolsVersionStatusColumnHandler(String.VMToolsVersionStatus));
                
         // Custom field names for folders use the Name title.
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.FieldDef.PropertyPath.Name)
                       .ApplyFormatter(new DefaultColumnHandler(String.Name));

         // String custom field values for folders use the Value title.
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.StringValue.PropertyPath.Value)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));
                       
         // The custom field Key path for folders takes the Value title, completing the same custom
         // field trio registered for each kind.
         mFormatterSpec.ForType(SearchableType.VMFolder)
                       .ForColumn(MetaTypes.Vmomi.CustomFieldsManager.Value.PropertyPath.Key)
                       .ApplyFormatter(new DefaultColumnHandler(String.Value));                                            

         /// Targets: Everything Search, the entities of no kind of their own (a resource pool)
         /// <ManagedEntity>.name, titled Name as the other kinds' own names are.
         mFormatterSpec.ForType(SearchableType.Everything)
                       .ForColumn(MetaTypes.Vmomi.ManagedEntity.PropertyPath.Name)
                       .ApplyFormatter(new DefaultColumnHandler(String.Name));
      }

      /// <summary>
      /// Looks up the handler for one target kind and property path in the table built above. The
      /// result for a pair with no registration is decided by FormatterSpec, not here. For example,
      /// a Host search column on HostSystem runtime.powerState returns the
      /// HostPowerStateColumnHandler titled PowerState, while the same path in a VM search returns
      /// one titled HostPowerState.
      /// </summary>
      public static IColumnHandler GetColumnHandler(SearchableType targetType, PropertyPath propertyPath) {
         return mFormatterSpec.GetColumnHandler(targetType, propertyPath);
      }
   }
}
