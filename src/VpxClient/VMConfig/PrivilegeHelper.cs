/*
 * Records whether privileges are held on a managed entity, storing each result in a public bool
 * field checked through Helper.CheckPrivilegeOnEntity in the protected constructor. The public
 * constructors for a folder, a virtual machine or a resource pool all chain into that constructor.
 * Only the virtual-machine constructor also derives BrowseDatastores from the configuration
 * target's datastores. The folder and resource-pool constructors leave BrowseDatastores false
 * unless DetermineDatastoreBrowsePrivilge is called afterwards.
 */
using System;
using VpxClient.Common.Util;
using VirtualInfrastructure = global::QuabeVia;

namespace VpxClient.VMConfig
{
   public class PrivilegeHelper
   {
      public bool AddExistingDisk;
      public bool AddRemoveDevice;
      public bool AddNewDisk;
      public bool AdvancedConfig;
      public bool CPUCount;
      public bool DeviceConnection;
      public bool EditDevice;
      public bool Memory;
      public bool RawDevice;
      public bool RemoveDisk;
      public bool Rename;
      public bool Resource;
      public bool SetCDMedia;
      public bool SetFloppyMedia;
      public bool Settings;
      public bool DiskExtend;
      public bool BrowseDatastores;
      public bool PowerOn;
      public bool HostUSBDevice;

      /// <summary>
      /// Each field holds the result of checking the matching privilege id on e; device connection,
      /// CD and floppy media, and power-on come from the Interact group, the rest from Config.
      /// </summary>
      protected PrivilegeHelper(Vmomi.ManagedEntity e) {
         AddExistingDisk = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.AddExistingDisk);
         AddRemoveDevice = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.AddRemoveDevice);
         AddNewDisk = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.AddNewDisk);
         this.AdvancedConfig = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.AdvancedConfig);
         CPUCount = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.CPUCount);
         DeviceConnection = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.DeviceConnection);
         EditDevice = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.EditDevice);
         Memory = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.Memory);
         RemoveDisk = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.RemoveDisk);
         RawDevice = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.RawDevice);
         Rename = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.Rename);
         Resource = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.Resource);
         SetCDMedia = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.SetCDMedia);
         SetFloppyMedia = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.SetFloppyMedia);
         Settings = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.Settings);
         DiskExtend = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.DiskExtend);
         PowerOn = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn);
         HostUSBDevice = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(e, VmomiSupport.PrivilegeIds.VirtualMachine.Config.HostUSBDevice);

         // Browsing is checked on datastores rather than on e, so it starts false and only
         // DetermineDatastoreBrowsePrivilge can set it.
         BrowseDatastores = false;
      }

      public PrivilegeHelper(Vmomi.Folder folder)
         : this((Vmomi.ManagedEntity)folder) {
      }

      public PrivilegeHelper(Vmomi.VirtualMachine vm, Vmomi.Vm.ConfigTarget target)
         : this((Vmomi.ManagedEntity)vm) {
         // These asserts run only after the chained constructor has already queried privileges on
         // vm, since the this(...) initializer executes before the body.
         VpxDebug.Assert(vm != null);
         VpxDebug.Assert(target != null);

         DetermineDatastoreBrowsePrivilge(target);
      }

      public PrivilegeHelper(Vmomi.ResourcePool resourcePool)
         : this((Vmomi.ManagedEntity)resourcePool) {
      }

      /// <summary>
      /// Combines with the current value by OR, so once true it stays true; the loop stops at the
      /// first datastore granting Browse, so with D1 denied and D2 granted, D3 is never checked,
      /// and a null target leaves the value unchanged.
      /// </summary>
      public void DetermineDatastoreBrowsePrivilge(Vmomi.Vm.ConfigTarget target) {
         if (target != null) {
            foreach (Vmomi.Vm.DatastoreInfo datastoreInfo in target.Datastore) {
               // The short-circuiting || skips the check when browsing is already allowed.
               BrowseDatastores = BrowseDatastores || VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(datastoreInfo.Datastore.Datastore,
                                                          VmomiSupport.PrivilegeIds.Datastore.Browse);
               if (BrowseDatastores) {
                  break;
               }
            }
         }
      }
   }
}
