/*
 * Gathers what is needed to configure a virtual machine's devices: SCSI and IDE node selection
 * lists, device and backing options, config target devices and networks, datastore lookups and the
 * storage for the VMX file. The constructor stores its arguments, builds both node lists and
 * snapshots the datastore infos. It then resolves the VMX storage, either from the datastore
 * passed in or by name through VmDatastoreHack, and may lift it to the parent storage pod.
 * Assigning a device to a node goes through the bus manager, which is repopulated before the
 * matching list is rebuilt. New devices draw keys from a counter that runs downward.
 */
namespace VpxClient.VMConfig.HWzInternals
{
   using System;
   using System.Windows.Forms;
   using System.Security;


   using Vmomi = Vmomi;
   using System.Collections;
   using VpxClient.Common.ControlBinding;
   using VpxClient.Common;

   using System.Collections.Generic;   
   using VmomiSupport;

   /// <summary>
   /// Besides holding its construction inputs, it changes its own state only in the node
   /// selections, the device key counter, the select flag and the VMX storage.
   /// </summary>
   internal class VirtualContext : IVirtualContext
   {
      /// <summary>
      /// Defaults to true, so each node list rebuild selects the first free node. Set it to false
      /// before a rebuild to keep the prior selection instead.
      /// </summary>
      private bool mSelectNextAvailableNode = true;
      public bool SelectNextAvailableNode
      {
         get { return mSelectNextAvailableNode; }
         set { mSelectNextAvailableNode = value; }
      }

      Vmomi.Vm.DatastoreInfoArray mDatastoreInfoArray = new Vmomi.Vm.DatastoreInfoArray();
      Vmomi.Datastore.SummaryArray mDatastoreSummaryArray = new Vmomi.Datastore.SummaryArray();
      Vmomi.Vm.Device.VirtualDeviceOptionArray mDeviceOptions;
      Vmomi.Vm.ConfigOption mConfigOptions;
      Vmomi.Vm.ConfigTarget mConfigTarget;
      Vmomi.Host.DatastoreBrowser mDatastoreBrowser;
      StorageSummaryInfo mVmxStorage;
      /// <summary>
      /// Next key to hand out. AssignDeviceKey gives it away and then decrements it, so keys run
      /// downward from the value passed to the constructor.
      /// </summary>
      int mDeviceKey;
      bool mIsHotAdd;
      bool mAllowNewSCSIController;
      PrivilegeHelper mPrivileges;
      readonly int? mPciControllerKey;

      Vmomi.VirtualMachine mVirtualMachine;
      BusNodeManager mScsiBusManager;
      BusNodeManager mIdeBusManager;
      /// <summary>
      /// These lists are emptied and refilled on every rebuild. References handed out keep pointing
      /// at the same objects, but their contents change.
      /// </summary>
      SimpleSingleSelection mScsiVirtualNodes = new SimpleSingleSelection(typeof(System.Object));
      SimpleSingleSelection mIdeVirtualNodes = new SimpleSingleSelection(typeof(System.Object));
      /// <summary>
      /// GetDeviceCount reads its DeviceChange and GetGuestOsDescriptor reads its GuestId.
      /// </summary>
      Vmomi.Vm.ConfigSpec mOutputDeviceSpecs;
      List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> mAssignableDvsPortGroupInfo;
      VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface mDatastoreBrowserUI;

      public VirtualContext()
      {
         VpxDebug.Assert(false);
      }

      public VirtualContext(VmomiSupport.Service service, Vmomi.VirtualMachine machine,
         Vmomi.Host.DatastoreBrowser datastoreBrowser,
         Vmomi.Vm.ConfigSpec outSpec,
         BusNodeManager scsiBusManage, BusNodeManager ideBusManage,
         Vmomi.Vm.ConfigTarget configTarget,
         Vmomi.Vm.Device.VirtualDeviceOptionArray deviceOptions,
         Vmomi.Vm.ConfigOption configOptions,
         PrivilegeHelper privileges,
         bool isHotAdd,
         bool allowNewSCSI, int nextDeviceKey, int? pciControllerKey,
         List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> assignableDvsPortGroupInfo,
         Vmomi.Datastore vmxDatastore, bool isSdrsDisabledPerVm)
      {
         VpxDebug.Assert(null != privileges);

         mScsiBusManager = scsiBusManage;
         mIdeBusManager = ideBusManage;
         mVirtualMachine = machine;
         mVmxStorage = null;
         mOutputDeviceSpecs = outSpec;
         mConfigTarget = configTarget;
         mPrivileges = privileges;
         mIsHotAdd = isHotAdd;
         mAllowNewSCSIController = allowNewSCSI;
         mDeviceKey = nextDeviceKey;
         mDeviceOptions = deviceOptions;
         mDatastoreBrowser = datastoreBrowser;
         mConfigOptions = configOptions;
         mPciControllerKey = pciControllerKey;
         mAssignableDvsPortGroupInfo = assignableDvsPortGroupInfo;

         // Needs a non-null datastoreBrowser and configTarget here. The browser's Service is cast
         // with as, so any service that is not a VcService is passed as null.
         mDatastoreBrowserUI = new VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface(datastoreBrowser.Service as VmomiSupport.VcService, configTarget.Datastore, datastoreBrowser);

         // With null privileges browsing is allowed. Otherwise it follows the BrowseDatastores
         // privilege.
         if (privileges != null)
            mDatastoreBrowserUI.BrowsePrivilege = privileges.BrowseDatastores;
         else
            mDatastoreBrowserUI.BrowsePrivilege = true;


         // Both node lists are built, with first-free selection while the flag is at its default,
         // and the datastores are snapshotted before the VMX datastore is resolved.
         BuildScsiVirtualNodes();
         BuildIdeVirtualNodes();
         BuildDatastoreArray();

         Vmomi.Datastore.Summary vmxDatastoreSummary = null;

         if (vmxDatastore != null)
         {
            // Matches by reference against the config target's datastores. A datastore not listed
            // there leaves mVmxStorage null.
            vmxDatastoreSummary = FindDatastoreSummary(vmxDatastore);
         }
         else
         {
            // With no datastore given, the name comes from the bracketed prefix of the VMX path,
            // then of the snapshot directory, then from the first SCSI disk with a file-backed
            // datastore. For example, '[datastore1] vm/vm.vmx' gives 'datastore1', which is then
            // matched by name.
            VmDatastoreHack hack = new VmDatastoreHack(outSpec, scsiBusManage);
            string vmxName = hack.GetVmxDatastoreName();

            // The VmFilesInfoVirtualMachineFileLayoutEx tree does not explicitly contain  
            // VMX info; thus there is no datastore info to be had from them there. 

            // Use the old method of finding the VMX datastore
            vmxDatastoreSummary = FindDatastoreSummary(vmxName);
         }

         if (vmxDatastoreSummary != null)
         {
            // The resolved datastore replaces the parameter, so the parent lookup below works for
            // both branches.
            vmxDatastore = vmxDatastoreSummary.Datastore;

            mVmxStorage = new StorageSummaryInfo(vmxDatastoreSummary);
            StorageSummaryInfo pod = null;

            // Only false when cloning:
            if (null != mVirtualMachine)
            {
               // Only a StoragePod parent matters. Any other parent leaves mVmxStorage as the
               // plain datastore summary.
               Vmomi.StoragePod vmxStoragePod = mVirtualMachine.Service.Inventory.GetParent(vmxDatastore) as Vmomi.StoragePod;

               if (null != vmxStoragePod)
               {
                  // An unset StorageDrsEnabled counts as enabled. If it is null or true and
                  // isSdrsDisabledPerVm is false, the VMX storage becomes the pod. If it is true
                  // and per-VM SDRS is disabled, the storage stays the datastore, with the pod
                  // recorded as its Parent. If it is false, the storage stays the plain datastore.
                  pod = new StorageSummaryInfo(vmxStoragePod, true);

                  // We assign the storage pod to the VMX if it has SDRS enabled (in the VM or the storage pod)
                  if (pod.StorageDrsEnabled ?? true)
                  {
                     if (isSdrsDisabledPerVm)
                     {
                        // The storage pod is not really interesting for the VM; however, we still
                        // keep the information about the storage pod since, we do not mean that it
                        // is not available to other VMs
                        if (null != mVmxStorage)
                           mVmxStorage.Parent = vmxStoragePod;
                     }
                     else
                     {
                        mVmxStorage = pod;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Keeps a ValueClone of the config target's datastore infos, which GetDatastoreInfoArray
      /// serves, and fills mDatastoreSummaryArray from the same list.
      /// </summary>
      void BuildDatastoreArray()
      {
         mDatastoreInfoArray = mConfigTarget.Datastore.ValueClone() as Vmomi.Vm.DatastoreInfoArray;

         mDatastoreSummaryArray = new Vmomi.Datastore.SummaryArray();

         foreach (Vmomi.Vm.DatastoreInfo info in mConfigTarget.Datastore)
         {
            mDatastoreSummaryArray.Append(info.Datastore);
         }
      }

      /// <summary>
      /// Linear search by exact, case-sensitive name over a freshly built summary array. The first
      /// match wins, so duplicate names resolve to the earlier entry, and no match returns null.
      /// </summary>
      Vmomi.Datastore.Summary FindDatastoreSummary(string datastoreName)
      {
         Vmomi.Datastore.SummaryArray summarys = GetDatastoreSummaryArray();
         foreach (Vmomi.Datastore.Summary summary in summarys)
         {
            if (summary.Name == datastoreName)
            {
               return summary;
            }
         }
         return null;
      }

      /// <summary>
      /// Same search, keyed on the datastore reference and compared with ==.
      /// </summary>
      Vmomi.Datastore.Summary FindDatastoreSummary(Vmomi.Datastore datastore)
      {
         Vmomi.Datastore.SummaryArray summarys = GetDatastoreSummaryArray();
         foreach (Vmomi.Datastore.Summary summary in summarys)
         {
            if (summary.Datastore == datastore)
            {
               return summary;
            }
         }
         return null;
      }

      public ISingleSelection GetScsiVirtualNodes()
      {
         return mScsiVirtualNodes;
      }

      /// <summary>
      /// Rebuilds the shared SCSI list restricted to the given unit. Later calls to the
      /// parameterless overload see this filtered list until the next full rebuild, such as the one
      /// after AssignScsiNode.
      /// </summary>
      public ISingleSelection GetScsiVirtualNodes(int unit)
      {
         BuildVirtualNodes(mScsiBusManager, mScsiVirtualNodes, unit);
         return mScsiVirtualNodes;
      }

      void BuildScsiVirtualNodes()
      {
         BuildVirtualNodes(mScsiBusManager, mScsiVirtualNodes);
      }

      public ISingleSelection GetIdeVirtualNodes()
      {
         return mIdeVirtualNodes;
      }

      void BuildIdeVirtualNodes()
      {
         BuildVirtualNodes(mIdeBusManager, mIdeVirtualNodes);
      }

      /// <summary>
      /// A unit of -1 asks for nodes on all units.
      /// </summary>
      void BuildVirtualNodes(BusNodeManager busManager, SimpleSingleSelection virtualNodes)
      {
         BuildVirtualNodes(busManager, virtualNodes, -1);
      }

      /// <summary>
      /// A null manager or list leaves the list untouched. Entries that are not BusNodeBoxTag are
      /// neither added nor selected.
      /// </summary>
      void BuildVirtualNodes(BusNodeManager busManager, SimpleSingleSelection virtualNodes, int unit)
      {
         if (null != busManager && null != virtualNodes)
         {
            System.Collections.ICollection availableNodes = new System.Collections.ArrayList();

            // We use two different methods here to discover what nodes should be displayed:
            // For the caller it's a matter of how he wants to display all the available nodes 
            // in his dialog.
            if (unit < 0)
            {
               availableNodes = busManager.GetValidNodesList(mAllowNewSCSIController);
            }
            else
            {
               availableNodes = busManager.GetValidNodesList(mAllowNewSCSIController, unit);
            }

            // Let's remember which one the user had selected
            BusNodeManager.BusNodeBoxTag selectedTag =
               virtualNodes.SelectedItem as BusNodeManager.BusNodeBoxTag;

            // This clears the SelectedItem too!
            virtualNodes.Clear();
            // Ensures only the first free node is selected. For example, with nodes 0:0 occupied,
            // 0:1 free and 0:2 free, 0:1 gets selected.
            bool firstUnoccupiedNodeNoAvailable = true;
            foreach (System.Object nodeCandidate in availableNodes)
            {
               BusNodeManager.BusNodeBoxTag boxTag =
                  nodeCandidate as BusNodeManager.BusNodeBoxTag;

               if (boxTag != null)
               {
                  virtualNodes.Add(nodeCandidate);

                  // There might be locations where we want to set the SelectNextAvailableNode to 
                  // false for example when resuming creation of a VM from the edit dialog.
                  if (mSelectNextAvailableNode)
                  {
                     // A node counts as free when it holds no device. If every node is occupied,
                     // nothing is selected.
                     if (null == boxTag.CurrentDevice)
                     {
                        if (firstUnoccupiedNodeNoAvailable)
                        {
                           virtualNodes.SelectedItem = boxTag;
                           firstUnoccupiedNodeNoAvailable = false;
                        }
                     }
                  }
                  else if (selectedTag != null &&
                     boxTag.Bus == selectedTag.Bus &&
                     boxTag.Unit == selectedTag.Unit)
                  {
                     // With auto-selection off, the node matching the prior selection by bus and
                     // unit is selected again, because Clear dropped it. If none matches, nothing
                     // is selected.
                     virtualNodes.SelectedItem = boxTag;
                  }
               }
            }
         }
      }


      /// <summary>
      /// Places the device through the SCSI manager. Only on success is the manager repopulated and
      /// the list rebuilt, which with the default flag moves the selection to the next free node.
      /// On failure both stay as they were. The device must carry a nonzero key.
      /// </summary>
      public bool AssignScsiNode(BusNodeManager.BusNodeBoxTag tag, Vmomi.Vm.Device.VirtualDevice device)
      {
        VpxDebug.Assert (0 != device.Key);
        bool assigned = mScsiBusManager.SetDeviceNode(device, tag);
        if (assigned)
        {
           // This recalculates the availabe nodes
           mScsiBusManager.Repopulate();            
           BuildScsiVirtualNodes();
        }
        return assigned;
      }

      /// <summary>
      /// Same flow as AssignScsiNode, applied to the IDE manager and list.
      /// </summary>
      public bool AssignIdeNode(BusNodeManager.BusNodeBoxTag tag, Vmomi.Vm.Device.VirtualDevice device)
      {
         VpxDebug.Assert(0 != device.Key);
         bool assigned = mIdeBusManager.SetDeviceNode(device, tag);
         if (assigned)
         {
            // This recalculates the availabe nodes
            mIdeBusManager.Repopulate();
            BuildIdeVirtualNodes();
         }
         return assigned;
      }

      Vmomi.Vm.Device.VirtualDeviceOptionArray GetVirtualDeviceOptions()
      {
         return mDeviceOptions;
      }

      /// <summary>
      /// Returns the device options whose runtime type equals deviceOptionType exactly. Options of
      /// derived types and null entries are left out, and no match yields an empty list.
      /// </summary>
      public ICollection GetDeviceOptions(Type deviceOptionType)
      {
         VpxDebug.Assert(deviceOptionType.IsSubclassOf(typeof(Vmomi.Vm.Device.VirtualDeviceOption)));
         Vmomi.Vm.Device.VirtualDeviceOptionArray allDeviceOptions = GetVirtualDeviceOptions();
         ArrayList result = new System.Collections.ArrayList();
         foreach (Vmomi.Vm.Device.VirtualDeviceOption deviceOption in allDeviceOptions)
         {
            if (null != deviceOption)
            {
               Type type = deviceOption.GetType();


               bool sameType = (type == deviceOptionType);
               if (sameType)
               {
                  result.Add(deviceOption);
               }
            }
         }
         return result;
      }

      // This is used to gather the BackingOptions for devices given the
      // serived type of the based device. For example if the
      // derivedType was VirtualSCSIPassthrough, then we find the only class in
      // this array that implements a backing of an physical SCSI bus.
      // If the same device was of typr VirtualSATAPassthrough, then they
      // would return the only class that implements the backing of a
      // physical SATA bus

      /// <summary>
      /// GetBackingOptions
      /// </summary>
      /// <param name="deviceOptionType"> e.g. typeof(Vmomi.Vm.Device.VirtualSCSIPassthroughOption) </param>
      /// <param name="deviceBackingOptionType"> e.g. typeof(Vmomi.Vm.Device.VirtualDeviceOption.BackingOption) </param>
      public ICollection GetBackingOptions(Type deviceOptionType, Type deviceBackingOptionType)
      {
         // Across every device option of exactly that type, collects each backing option whose
         // type is deviceBackingOptionType or derives from it, in array order.
         IEnumerable allDevices = GetDeviceOptions(deviceOptionType);
         ArrayList result = new ArrayList();
         foreach (Vmomi.Vm.Device.VirtualDeviceOption option in allDevices)
         {
            if (null != option)
            {
               VpxDebug.Assert(option.GetType() == deviceOptionType ||
                  option.GetType().IsSubclassOf(deviceOptionType));

               Vmomi.Vm.Device.VirtualDeviceOption.BackingOptionArray backingOptions =
                  option.BackingOption_;

               foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption bo in backingOptions)
               {
                  bool sameType = (bo.GetType() == deviceBackingOptionType);
                  bool isSubType = (bo.GetType().IsSubclassOf(deviceBackingOptionType));
                  if (sameType || isSubType)
                  {
                     result.Add(bo);
                  }
               }
            }
         }
         return result;
      }

      /// <summary>
      /// The collected choices may include derived backing types, but only an exact type match is
      /// returned: the first in device option order, then backing order. If there is none, the
      /// result is null.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDeviceOption.BackingOption GetFirstBackingOption(Type deviceOptionType, Type backingType)
      {
         VpxDebug.Assert(null != backingType);
         VpxDebug.Assert(backingType.IsSubclassOf(typeof(Vmomi.Vm.Device.VirtualDeviceOption.BackingOption)));
         IEnumerable choices = GetBackingOptions(deviceOptionType, backingType);

         foreach (System.Object choice in choices)
         {
            if (null != choice && choice.GetType() == backingType)
            {
               return choice as Vmomi.Vm.Device.VirtualDeviceOption.BackingOption;
            }
         }
         return null;
      }

      /// <summary>
      /// Searches only this option's backings for an exact type match and returns the first one. A
      /// second exact match trips the assert but does not replace it.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDeviceOption.BackingOption GetBackingOption(Vmomi.Vm.Device.VirtualDeviceOption option, Type backingOptionType)
      {
         Vmomi.Vm.Device.VirtualDeviceOption.BackingOption result = null;

         Vmomi.Vm.Device.VirtualDeviceOption.BackingOptionArray backingOptions = option.BackingOption_;
         foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption bo in backingOptions)
         {
            bool sameType = (bo.GetType() == backingOptionType);
            bool isSubType = (bo.GetType().IsSubclassOf(backingOptionType));

            if (sameType)
            {
               if (result == null)
               {
                  result = bo;
               }
               else
               {
                  VpxDebug.Assert(false, "Logical error", "More than one backing option of the same type");
               }
            }
         }

         return result;
      }
      
      /// <summary>
      /// True when GetBackingOptions finds at least one exact or derived backing.
      /// </summary>
      public bool HasBackingOptions(Type deviceOptionType, Type deviceBackingOptionType)
      {
         ICollection allDevices = GetBackingOptions(deviceOptionType, deviceBackingOptionType);
         if (null != allDevices)
         {
            if (allDevices.Count > 0)
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Only a device still carrying the unassigned key -1 gets a key. For example, with
      /// mDeviceKey at -5, the first device gets -5 and the next gets -6. A device that already has
      /// a key is left unchanged.
      /// </summary>
      public void AssignDeviceKey(Vmomi.Vm.Device.VirtualDevice device)
      {
         VpxDebug.Assert(null != (object)device);
         if (null != (object)device)
         {
            VpxDebug.Assert(-1 == device.Key);
            if (-1 == device.Key)
            {
               device.Key = mDeviceKey--;
            }
         }
      }

      /// <summary>
      /// Counts specs whose device type equals deviceType exactly and whose operation is not add, a
      /// missing operation included, because add != null holds for a nullable value. For example,
      /// one edit, one add and one spec with no operation give 2.
      /// </summary>
      public int GetDeviceCount(Type deviceType)
      {
         VpxDebug.Assert(deviceType.IsSubclassOf(typeof(Vmomi.Vm.Device.VirtualDevice)));
         Vmomi.Vm.Device.VirtualDeviceSpecArray deviceChanges = OutputDeviceSpecs.DeviceChange;
         int counter = 0;
         foreach (Vmomi.Vm.Device.VirtualDeviceSpec spec in deviceChanges)
         {
            if (null != spec && null != spec.Device && spec.Device.GetType() == deviceType)
            {
               // Check that the device is in the VM... 
               if (Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add != spec.Operation_ || !spec.Operation_.HasValue)
               {
                  ++counter;
               }
            }
         }
         return counter;
      }

      /// <summary>
      /// Picks the config target list by exact type, so subclasses of a listed type do not match.
      /// Any other type asserts and returns an empty list.
      /// </summary>
      public ICollection GetDeviceInfos(Type type)
      {
         System.Collections.ArrayList result = new System.Collections.ArrayList();
         VpxDebug.Assert(type.IsSubclassOf(typeof(Vmomi.Vm.TargetInfo)) || type.IsSubclassOf(typeof(Vmomi.Vm.DiskDeviceInfo)));
         Vmomi.Vm.ConfigTarget configTarget = GetConfigTarget();
         if (typeof(Vmomi.Vm.SerialInfo) == type)
         {
            foreach (Vmomi.Vm.SerialInfo info in configTarget.Serial)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.ParallelInfo) == type)
         {
            foreach (Vmomi.Vm.ParallelInfo info in configTarget.Parallel)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.CdromInfo) == type)
         {
            foreach (Vmomi.Vm.CdromInfo info in configTarget.CdRom)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.FloppyInfo) == type)
         {
            foreach (Vmomi.Vm.FloppyInfo info in configTarget.Floppy)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.ScsiPassthroughInfo) == type)
         {
            foreach (Vmomi.Vm.ScsiPassthroughInfo info in configTarget.ScsiPassthrough)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.PciPassthroughInfo) == type)
         {
            foreach (Vmomi.Vm.PciPassthroughInfo info in configTarget.PciPassthrough)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.ScsiDiskDeviceInfo) == type)
         {
            foreach (Vmomi.Vm.ScsiDiskDeviceInfo info in configTarget.ScsiDisk)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.SoundInfo) == type)
         {
            foreach (Vmomi.Vm.SoundInfo info in configTarget.Sound)
            {
               result.Add(info);
            }
         }
         else if (typeof(Vmomi.Vm.UsbInfo) == type)
         {
            foreach (Vmomi.Vm.UsbInfo info in configTarget.Usb)
            {
                result.Add(info);
            }
         }
         else
         {
            VpxDebug.Assert(false, type.ToString());
         }
         return result;
      }

      /// <summary>
      /// Returns switch names only, not the info objects. A null config target gives an empty list.
      /// </summary>
      public ICollection GetLegacyNetworks()
      {
         System.Collections.ArrayList result = new System.Collections.ArrayList();
         if (null != mConfigTarget)
         {
            foreach (Vmomi.Vm.LegacyNetworkSwitchInfo info in mConfigTarget.LegacyNetworkInfo)
            {
               result.Add(info.Name);
            }
         }
         return result;
      }

      /// <summary>
      /// Returns the Network member of each info. The list is empty when there is no config target.
      /// </summary>
      public ICollection GetNetworks()
      {
         System.Collections.ArrayList result = new System.Collections.ArrayList();
         if (null != mConfigTarget)
         {
            foreach (Vmomi.Vm.NetworkInfo info in mConfigTarget.Network)
            {
               result.Add(info.Network);
            }
         }
         return result;
      }

      public Vmomi.VirtualMachine GetVirtualMachine()
      {
         return VirtualMachine;
      }

      /// <summary>
      /// Returns the list passed to the constructor itself, which may be null.
      /// </summary>
      public ICollection GetDVPortGroupInfo()
      {
          return mAssignableDvsPortGroupInfo;
      }

      public ICollection GetDVSwitchInfo()
      {
         System.Collections.ArrayList result = new System.Collections.ArrayList();
         if (null != mConfigTarget)
         {
            foreach (Vmomi.Dvs.DistributedVirtualSwitchInfo info in mConfigTarget.DistributedVirtualSwitch)
            {
               result.Add(info);
            }
         }
         return result;

      }

      public Vmomi.Vm.ConfigTarget GetConfigTarget()
      {
         return mConfigTarget;
      }

      public Vmomi.Host.DatastoreBrowser GetDatastoreBrowser()
      {
         return mDatastoreBrowser;
      }

      /// <summary>
      /// Built anew from mConfigTarget on each call, so it follows that object's current datastore
      /// list rather than the snapshot taken at construction.
      /// </summary>
      public Vmomi.Datastore.SummaryArray GetDatastoreSummaryArray()
      {
         Vmomi.Datastore.SummaryArray summaryArray = new Vmomi.Datastore.SummaryArray();
         foreach (Vmomi.Vm.DatastoreInfo info in mConfigTarget.Datastore)
         {
            summaryArray.Append(info.Datastore);
         }
         return summaryArray;
      }

      /// <summary>
      /// Public form of the reference search in FindDatastoreSummary. Returns null when the
      /// datastore is not listed.
      /// </summary>
      public Vmomi.Datastore.Summary LookupDatastoreSummary(Vmomi.Datastore datastore)
      {
         Vmomi.Datastore.SummaryArray summaryArray = GetDatastoreSummaryArray();
         if (null != summaryArray)
         {
            foreach (Vmomi.Datastore.Summary summary in summaryArray)
            {
               if (summary.Datastore == datastore)
               {
                  return summary;
               }
            }
         }
         return null;                        
      }

      /// <summary>
      /// Hands out a ValueClone of the construction snapshot on each call, or an empty array when
      /// there is no snapshot.
      /// </summary>
      public Vmomi.Vm.DatastoreInfoArray GetDatastoreInfoArray()
      {
         if (null != mDatastoreInfoArray)
         {
            return mDatastoreInfoArray.ValueClone() as Vmomi.Vm.DatastoreInfoArray;
         }
         return new Vmomi.Vm.DatastoreInfoArray();
      }

      /// <summary>
      /// Compares the summary's datastore inside each info with the given reference. The first
      /// match from the array returned by GetDatastoreInfoArray is returned, otherwise null.
      /// </summary>
      public Vmomi.Vm.DatastoreInfo LookupDatastoreInfo(Vmomi.Datastore datastore)
      {
         Vmomi.Vm.DatastoreInfoArray datastoreInfoArray = GetDatastoreInfoArray();
         if (null != datastoreInfoArray)
         {
            foreach (Vmomi.Vm.DatastoreInfo info in datastoreInfoArray)
            {
               if (info.Datastore.Datastore == datastore)
               {
                  return info;
               }
            }
         }

         return null;
      }

      /// <summary>
      /// Replaces the storage the constructor chose, which may have been a datastore or a storage
      /// pod. Null is stored as given.
      /// </summary>
      public void SetVmxStorage(StorageSummaryInfo summaryInfo)
      {
         mVmxStorage = summaryInfo;
      }

      public StorageSummaryInfo GetVmxStorage()
      {
         return mVmxStorage;
      }

      public bool IsHotAdd
      {
         get { return mIsHotAdd; }
      }

      public VpxClientCommon.DatastoreBrowserClient.IDatastoreBrowserUI DatastoreBrowserUI
      {
         get { return mDatastoreBrowserUI; }
      }

      public bool AllowNewScsiController
      {
         get
         {
            return mAllowNewSCSIController;
         }
      }

      public PrivilegeHelper Privileges
      {
         get {
            return mPrivileges;
         }
      }

      public BusNodeManager ScsiBusManager
      {
         get
         {
            return mScsiBusManager;
         }
      }
      public BusNodeManager IdeBusManager
      {
         get
         {
            return mIdeBusManager;
         }
      }

      public int? PciControllerKey
      {
         get { return mPciControllerKey; }
      }

      public Vmomi.VirtualMachine VirtualMachine
      {
         get
         {
            return mVirtualMachine;
         }
      }

      public Vmomi.Vm.ConfigSpec OutputDeviceSpecs
      {
         get
         {
            return mOutputDeviceSpecs;
         }
      }

     /// <summary>
     /// Null when there is no output spec. Otherwise it is the descriptor found for the spec's
     /// GuestId among the config options.
     /// </summary>
     public Vmomi.Vm.GuestOsDescriptor GetGuestOsDescriptor()
      {
         Vmomi.Vm.GuestOsDescriptor gos = null;
         if (mOutputDeviceSpecs != null)
         {
            string guestOsIdentifer = mOutputDeviceSpecs.GuestId;
            gos = ConfigHelpers.FindGOS(guestOsIdentifer, mConfigOptions, true);
         }
         return gos;
      }

      public List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> AssignableDvsPortGroupInfo
      {
         get
         {
            return mAssignableDvsPortGroupInfo;
         }
      }

   }
}
