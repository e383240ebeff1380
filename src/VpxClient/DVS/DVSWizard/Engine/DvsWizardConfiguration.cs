/*
 * Collects every pending change a distributed-switch wizard will apply: the hosts to add or
 * update, each host's physical and virtual NIC changes, VM adapter moves to new portgroups, and
 * per-host iSCSI validators. Wizard steps record choices through the configuration methods, which
 * route through GetHostUpdateInfo; it looks a host up in the hosts-to-add table first, then the
 * hosts-to-update table, and can create an update record on demand. The validation methods then
 * read those records, checking them against the uplink port names of the new or existing switch.
 * Each HostUpdateInfo must have one of its Build methods run before IsNetworkConfigCommandNeeded
 * is read, because only those methods derive its switch and unused-pnic tables and set the flag
 * that property asserts. Clone copies the scalar settings and copies the three top-level tables
 * through DVSWizardUtil.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Vmomi;
using Vmomi.Dvs;
using Vmomi.Host;
using static Vmomi.Task;
using Vmomi.Vm.Device;
using VpxClient.DVS.DVSWizard.Data;
using QuabeVia;
using QuabeVia.Utils;
using DistributedVirtualSwitch = Vmomi.DistributedVirtualSwitch;

namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   using VMItemInfo = VpxClient.DVS.DVSWizard.Data.VMItemInfo;
   /// <summary>
   /// Represents the complete updatet configuration of a dvswitch
   /// </summary>
   public  class DvsWizardConfiguration : IDvsWizardColleague, ICloneable
   {
       private OperationType mOpType;
       private bool mSkipAddingHosts;
       private bool mCreateDefaultPortgroup;
       private string mDvsName;
       private Folder mTargetFolder;
       private ProductSpec mProductSpec;
       private IDvsWizardMediator mDvsWizardMediator;
       private DistributedVirtualSwitch.NameArrayUplinkPortPolicy mUplinkPortPolicy;
       
       /// <summary>
       /// Hosts joining the switch, keyed by host; GetHostUpdateInfo checks this table before
       /// mHostsToUpdate, so a host in both is always served from here.
       /// </summary>
       private readonly Dictionary<HostSystem, HostUpdateInfo> mHostsToAdd;
       /// <summary>
       /// Hosts already on the switch whose configuration changes; GetHostUpdateInfo also files any
       /// host created on demand here.
       /// </summary>
       private readonly Dictionary<HostSystem, HostUpdateInfo> mHostsToUpdate;
       private readonly Dictionary<VirtualMachine, VMUpdateInfo> mVMsToUpdate;

       /// <summary>
       /// Lazily filled by GetIscsiMigrationValidator, one validator per host; each new instance, a
       /// clone included, starts with it empty.
       /// </summary>
       private readonly Dictionary<HostSystem, IscsiMigrationValidator> mHostIscsiValidatorsMap;

       //--------------------------------------------------------------------------
       // Properties
       //--------------------------------------------------------------------------

       public IDvsWizardMediator DvsWizardMediator
       {
           get { return mDvsWizardMediator; }
           set { mDvsWizardMediator = value; }
       }
 
       public OperationType OpType
       {
           get { return mOpType; }
           set { mOpType = value; }
       }

       public string DvsName
       {
           get { return mDvsName; }
           set { mDvsName = value; }
       }

       public Folder TargetFolder
       {
           get { return mTargetFolder; }
           set { mTargetFolder = value; }
       }

       public ProductSpec ProductSpec
       {
           get { return mProductSpec; }
           set { mProductSpec = value; }
       }

       public DistributedVirtualSwitch.NameArrayUplinkPortPolicy UplinkPortPolicy
       {
           get { return mUplinkPortPolicy; }
           set { mUplinkPortPolicy = value; }
       }

       public Dictionary<HostSystem, HostUpdateInfo> HostsToUpdate 
       {
           get { return mHostsToUpdate;} 
       }
 
       public Dictionary<HostSystem, HostUpdateInfo> HostsToAdd
       {
           get { return mHostsToAdd; }
       }

       public Dictionary<VirtualMachine, VMUpdateInfo> VMsToUpdate 
       {
           get { return mVMsToUpdate; }
       }

       public bool SkipAddingHosts
       {
           get { return mSkipAddingHosts; }
           // Turning this on discards every host queued for addition; turning it off does not
           // bring them back.
           set { mSkipAddingHosts = value;
               if (mSkipAddingHosts) mHostsToAdd.Clear();
           }
       }

       public bool CreateDefaultPortgroup
       {
           get { return mCreateDefaultPortgroup; }
           set
           {
               mCreateDefaultPortgroup = value;
           }
       }

       public DvsWizardConfiguration()
       {
           mHostsToAdd = new Dictionary<HostSystem, HostUpdateInfo>();
           mHostsToUpdate = new Dictionary<HostSystem, HostUpdateInfo>();
           mVMsToUpdate = new Dictionary<VirtualMachine, VMUpdateInfo>();
           mHostIscsiValidatorsMap = new Dictionary<HostSystem, IscsiMigrationValidator>();
       }

       public object Clone()
       {
           DvsWizardConfiguration config = new DvsWizardConfiguration();
           config.OpType = OpType;
           // Runs while the new instance's dictionaries are still empty, so the clearing done by
           // the SkipAddingHosts setter cannot drop the host entries copied just below.
           config.SkipAddingHosts = SkipAddingHosts;
           config.CreateDefaultPortgroup = CreateDefaultPortgroup;
           config.DvsName = DvsName;
           config.TargetFolder = TargetFolder;
           config.ProductSpec = ProductSpec;
           config.DvsWizardMediator = DvsWizardMediator;
           config.UplinkPortPolicy = UplinkPortPolicy;

           DVSWizardUtil.CloneDictionary<HostSystem, HostUpdateInfo>(HostsToAdd, config.HostsToAdd);
           DVSWizardUtil.CloneDictionary<HostSystem, HostUpdateInfo>(HostsToUpdate, config.HostsToUpdate);
           DVSWizardUtil.CloneDictionary<VirtualMachine, VMUpdateInfo>(VMsToUpdate, config.VMsToUpdate);

           return config;
       }
       //--------------------------------------------------------------------------
       // Configuration methods 
       //--------------------------------------------------------------------------

       public void AddHost(HostSystem host, int? maxProxySwitchPorts)
       {
           // A host may appear only once across both tables; a second AddHost for the same host
           // throws, whichever table it sits in.
           if (mHostsToAdd.ContainsKey(host) || mHostsToUpdate.ContainsKey(host))
               throw new DvsWizardConfigurationException("The host was already added!");
 
           HostUpdateInfo hostUpdateInfo = new HostUpdateInfo(host);
           // Null leaves the port limit unset for this host.
           hostUpdateInfo.MaxProxySwitchPorts = maxProxySwitchPorts;
           mHostsToAdd.Add(host, hostUpdateInfo);
       }

       public void UpdateHost(HostSystem host)
       {
           // Only the update table is checked here, so this does not reject a host that is already
           // queued in mHostsToAdd.
           if (mHostsToUpdate.ContainsKey(host))
               throw new DvsWizardConfigurationException("The host was already added!");
 
           mHostsToUpdate.Add(host,new HostUpdateInfo(host));
       }

       public void AddPnic(string pnicDevice, HostSystem host, string uplinkPGKey)
       {
           VpxDebug.Assert(!string.IsNullOrEmpty(pnicDevice));
           VpxDebug.Assert(host != null);

           // Creates an update record if the host has none yet, so adding a pnic to an unknown
           // host files that host under mHostsToUpdate.
           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(host, true);
           hostUpdateInfo.AddPnic(pnicDevice, uplinkPGKey);
           // Each call with a key bumps that uplink portgroup's pnic count, which
           // ValidatePnicAssignment compares against the uplink port count; adding vmnic0 and
           // vmnic1 to the same key leaves the count at 2. Re-adding the same pnic replaces its
           // entry but still increments the count.
           if (uplinkPGKey != null)
               hostUpdateInfo.UpdatePnicsToUplinkCount(uplinkPGKey);
       }


       public void UpdatePnicToUplinkAssignment(string pnicDevice, HostSystem host, string dvUplink)
       {
           VpxDebug.Assert(!string.IsNullOrEmpty(pnicDevice));
           VpxDebug.Assert(host != null);

           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(host, true);
           PnicUpdateInfo pnicUpdateInfo ;
           // Only pnics already queued for addition are touched; for any other device this call
           // does nothing beyond creating the host record.
           if(hostUpdateInfo.PnicsToAdd.TryGetValue(pnicDevice, out pnicUpdateInfo)){
              pnicUpdateInfo.DVUplink = dvUplink;
           }
       }

       public void RemovePnic(string pnicDevice, HostSystem host)
       {
           VpxDebug.Assert(!string.IsNullOrEmpty(pnicDevice));
           VpxDebug.Assert(host != null);
 
           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(host, true);
           hostUpdateInfo.RemovePnic(pnicDevice);
       }

       public void UpdatePnic(string pnicDevice, HostSystem host, string oldUplinkPgKey, string newUplinkPGKey)
       {
           VpxDebug.Assert(!string.IsNullOrEmpty(pnicDevice));
           VpxDebug.Assert(host != null);

           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(host, true);
           // The pnic update is recorded only when its uplink portgroup actually changes; with
           // equal keys, null included, no entry is written.
           if(oldUplinkPgKey != newUplinkPGKey)
               hostUpdateInfo.UpdatePnic(pnicDevice, newUplinkPGKey, null, null);

           // The new key's count grows on every call with a non-null key, even when the key did
           // not change.
           if (newUplinkPGKey != null)
               hostUpdateInfo.UpdatePnicsToUplinkCount(newUplinkPGKey);
       }

       public void UpdatePnicToUplinkAssignment(string pnicDevice, HostSystem host,string dvUplink,
                                         string currentUplinkPortgroupKey,
                                         string uplinkPortKey)
       {
           VpxDebug.Assert(host != null);

           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(host, true);
           // Looks in the additions first, then the updates, so an earlier AddPnic or UpdatePnic
           // entry is edited in place rather than duplicated.
           PnicUpdateInfo pnicUpdateInfo = GetPnicUpdateInfo(hostUpdateInfo,pnicDevice);
           if(pnicUpdateInfo != null)
           {
               pnicUpdateInfo.PortKey = uplinkPortKey;
               pnicUpdateInfo.DVUplink = dvUplink; 
           }else
               hostUpdateInfo.UpdatePnic(pnicDevice, currentUplinkPortgroupKey, uplinkPortKey ,dvUplink);
       }

       /// <summary>
       /// Returns null when the device name is null or empty or the pnic is in neither table; a
       /// pnic is expected in at most one of them.
       /// </summary>
       private PnicUpdateInfo GetPnicUpdateInfo(HostUpdateInfo hostUpdateInfo, string pnicDevice)
       {
           PnicUpdateInfo pnicUpdateInfo = null;
            // try to find the pnic in one of additional upnic structures
            // only one place where we may do this
            // or is added before - so it is the additions structure
            // or it is updated before - so it is the modification structure
           if(!string.IsNullOrEmpty(pnicDevice) && 
              !hostUpdateInfo.PnicsToAdd.TryGetValue(pnicDevice, out pnicUpdateInfo))
                hostUpdateInfo.PnicsToUpdate.TryGetValue(pnicDevice, out pnicUpdateInfo);
           
           return pnicUpdateInfo;
       }

       public void MigrateVnic(VnicInfo vnicInfo, string portgroupKey, string destinationPortgroup)
       {
           VpxDebug.Assert(vnicInfo != null);
           VpxDebug.Assert(vnicInfo.VNic != null);
           VpxDebug.Assert(vnicInfo.Host != null);

           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(vnicInfo.Host, true);
           if (hostUpdateInfo != null) // we are trying to create new only  here
               hostUpdateInfo.UpdateVnic(vnicInfo, portgroupKey);


           // Runs after the host record exists, so the iSCSI validator created here always has a
           // host record to work from.
           UpdateMigratedVnicsIscsiInfo(vnicInfo, destinationPortgroup);
       }

       public void MigrateVMEthernetAdapter(VMItemInfo vmInfo, VirtualEthernetCard adapter, string destinationPortgroup)
       {
           VpxDebug.Assert(vmInfo != null);
           VpxDebug.Assert(vmInfo.VM != null);
           VpxDebug.Assert(adapter != null);
           VpxDebug.Assert(!string.IsNullOrEmpty(destinationPortgroup));

           VMUpdateInfo vmUpdateInfo;
           // The first adapter moved for a VM creates its record and captures the VM's change
           // version at that moment; later adapters of the same VM reuse that record and keep the
           // first version.
           if (!mVMsToUpdate.TryGetValue(vmInfo.VM, out vmUpdateInfo))
           {
               vmUpdateInfo = new VMUpdateInfo();
               vmUpdateInfo.VM = vmInfo.VM;
               vmUpdateInfo.ChangeVersion = vmInfo.ChangeVersion;
               mVMsToUpdate.Add(vmInfo.VM, vmUpdateInfo);
           }

           // Moving the same adapter again overwrites its destination portgroup.
           vmUpdateInfo.AddAdapter(adapter, destinationPortgroup);
       }

       public void CancelVMMigration()
       {
           // Drops every VM adapter move; host and pnic changes are kept.
           mVMsToUpdate.Clear();
       }

       //--------------------------------------------------------------------------
       // Pnic validation 
       //--------------------------------------------------------------------------
       public HostPnicValidationResult ValidatePnicAssignment()
       {
           // Stays 0 when no uplink policy or no uplink names are found, so then any host with a
           // pnic counted against a portgroup fails the check.
           int nNumUplinkPorts = 0;
 
           DistributedVirtualSwitch.NameArrayUplinkPortPolicy uplinkPortPolicy = null;

           // A switch being created takes its uplink names from this configuration; otherwise they
           // come from the existing switch's info held by the mediator.
           if (OpType == VpxClient.DVS.DVSWizard.OperationType.CreateDVS)
               uplinkPortPolicy = UplinkPortPolicy;
           else
           {
               DvsInfo dvsInfo = DvsWizardMediator.GetDvsInfo();
               if (dvsInfo != null)
                   uplinkPortPolicy = dvsInfo.UplinkPortPolicy;
           }

           if (uplinkPortPolicy != null && uplinkPortPolicy.UplinkPortName != null)
               nNumUplinkPorts = uplinkPortPolicy.UplinkPortName.Count;

           Dictionary<HostSystem, DvsWizardConfiguration.HostUpdateInfo>.ValueCollection hostsToUpdate;
           // Managing hosts checks hosts already on the switch; every other operation checks hosts
           // being added.
           if (OpType == OperationType.ManageHosts)
               hostsToUpdate = mHostsToUpdate.Values;
           else
               hostsToUpdate = mHostsToAdd.Values;

           HostPnicValidationResult result = HostPnicValidationResult.OK;
           bool done = false;
           // Hosts are checked in dictionary order, and the first PnicsExceedUplinks result stops
           // the scan. NoPnicForHost is set only while the result is still OK and can later be
           // overridden by PnicsExceedUplinks; it is returned even if other hosts do have pnics.
           foreach (HostUpdateInfo hostInfo in hostsToUpdate)
           {
               if (done) break;

               // A host with no per-portgroup counts is judged by its raw number of pnics to add:
               // 3 pnics against 2 uplink names gives PnicsExceedUplinks and ends the scan, while
               // 0 pnics gives NoPnicForHost.
               if (hostInfo.PnicsToUplinkCount.Count == 0)
               {
                   if (hostInfo.PnicsToAdd.Count == 0 && result == HostPnicValidationResult.OK)
                   {
                       result = HostPnicValidationResult.NoPnicForHost;
                       continue;
                   }
                   else if (hostInfo.PnicsToAdd.Count > nNumUplinkPorts)
                       result = HostPnicValidationResult.PnicsExceedUplinks;
                   else
                       continue;

                   break;
               }
               
               // Any single uplink portgroup holding more pnics than there are uplink ports fails
               // the check: with 2 uplink names and 3 pnics counted for one portgroup, 3 > 2 gives
               // PnicsExceedUplinks.
               foreach (int count in hostInfo.PnicsToUplinkCount.Values)
               {
                   if (count > nNumUplinkPorts)
                   {
                       result = HostPnicValidationResult.PnicsExceedUplinks;
                       done = true;
                       break;
                   }
               }
           }

           return result;
       }

       public Set<object> GetSwitchesWithRemovedPnics (HostItemInfo hostInfo)
       {
           Set<object> removedPnicSwitches = new Set<object>();
           if (hostInfo != null && hostInfo.Host != null)
           {
                // Passing false means a host without a record yields an empty set instead of
                // creating a record as a side effect.
                HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(hostInfo.Host, false);
               if (hostUpdateInfo != null) {
                   foreach ( string key in hostUpdateInfo.PnicsToAdd.Keys) {
                       // Each switch found here currently holds a pnic that this host will move
                       // onto the distributed switch, so the switch will lose that pnic.
                       object vSwitch = hostInfo.GetSwitchOfPnic(key);
                       if (vSwitch != null)
                           removedPnicSwitches.Add(vSwitch);
                   }
               }
           }
 
           return removedPnicSwitches;       
       }

       /// <summary>
       /// Returns false only when every pnic the given switch holds now would be moved away by this
       /// host's additions; for example a switch with 2 pnics, both queued in PnicsToAdd, gives
       /// false. It returns true for a null host, a switch type other than the two checked, a
       /// switch with no pnics, or a host with no record.
       /// </summary>
       public bool CheckPnicBackingAfterUpdate(VpxClient.DVS.DVSWizard.Data.HostItemInfo hostInfo, object vSwitch)
       {
           int vSwitchPnics = 0;
           bool result = true;
           if (hostInfo != null && hostInfo.Host != null)
           {
               if (vSwitch is Vmomi.Host.VirtualSwitch)
                   vSwitchPnics = (vSwitch as Vmomi.Host.VirtualSwitch).Pnic.Count;
               else if (vSwitch is Vmomi.Host.HostProxySwitch)
                   vSwitchPnics = (vSwitch as Vmomi.Host.HostProxySwitch).Pnic.Count;

               if(vSwitchPnics > 0)
               {
               HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(hostInfo.Host, false);
               if (hostUpdateInfo != null)
               {
                   int switchPnicsAfterUpdate = 0;
                   foreach (string key in hostUpdateInfo.PnicsToAdd.Keys)
                   {
                       object currentSwitch = hostInfo.GetSwitchOfPnic(key);
                       // Switches are matched by reference, so vSwitch must be the same object
                       // GetSwitchOfPnic returns.
                       if (currentSwitch == vSwitch)
                           switchPnicsAfterUpdate++;
                   }
                   if (switchPnicsAfterUpdate == vSwitchPnics)
                       result = false;
               }
               }
           }
           return result;
       }

       public StringArray GetDependentPnics(VpxClient.DVS.DVSWizard.Data.HostItemInfo hostInfo,  IList<string> vnics)
       {
           // False keeps the lookup read-only, so a host without a record is never added to the
           // update table here.
           HostUpdateInfo hostUpdateInfo = GetHostUpdateInfo(hostInfo.Host, false);

           // The result starts from the host's merged pending pnic list, and iSCSI dependencies
           // are appended after it.
           StringArray pnicList = DVSWizardUtil.GetMergedPnicUpdateArray(hostUpdateInfo);

           if(hostInfo != null)
           {
               foreach( string vnicDevice in vnics)
               {
                   Vmomi.Host.IscsiManager.IscsiDependencyEntityArray dependencies;
                   // Only vnics with recorded iSCSI dependencies add pnics; any pnic already in
                   // the list is skipped, so the result holds no duplicates.
                   if(hostInfo.IscsiDependency.VnicDependencies.TryGetValue(vnicDevice, out dependencies))
                   {
                       foreach(Vmomi.Host.IscsiManager.IscsiDependencyEntity dependency in dependencies)
                       {
                           if (!pnicList.Contains(dependency.PnicDevice))
                               pnicList.Append(dependency.PnicDevice);
                       }
                   }
               }
           }
           return pnicList;
       }

       public IEnumerable<HostIscsiValidationResult> GetVnicIscsiValidationResults()
       {
           var retVal = new List<HostIscsiValidationResult>();

           // Only hosts whose validator was already created, by a vnic migration or a pnic check,
           // contribute results.
           foreach(IscsiMigrationValidator validator
               in mHostIscsiValidatorsMap.Values)
           {
               var validatorVnicIscsiValidationResults =
                   validator.GetVnicIscsiValidationResults();
               retVal.AddRange(validatorVnicIscsiValidationResults);
           }

           return retVal;
       }

       public IEnumerable<HostIscsiValidationResult> GetPnicIscsiValidationResults()
       {
           var retVal = new List<HostIscsiValidationResult>();

           Dictionary<HostSystem, HostUpdateInfo>.ValueCollection hostsToAdd = null; 

           // Hosts are read through the configuration the mediator holds, not through this
           // instance's own tables; for any operation other than these two, nothing is validated
           // and the list comes back empty.
           if (OpType == OperationType.AddHostToDVS)
               hostsToAdd = DvsWizardMediator.DvsWizardConfiguration.HostsToAdd.Values;
           else if (OpType == OperationType.ManageHosts)
               hostsToAdd = DvsWizardMediator.DvsWizardConfiguration.HostsToUpdate.Values;
        
           if(hostsToAdd != null)
           {
               foreach(HostUpdateInfo hostInfo in hostsToAdd)
               {
                   IscsiMigrationValidator validator = GetIscsiMigrationValidator(hostInfo.Host);
                   // Each validator appends its findings straight into retVal.
                   validator.ValidatePnicsIscsiBindings(retVal);
               }
           }
           return retVal;
       }

       //--------------------------------------------------------------------------
       // iSCSI related methods
       //--------------------------------------------------------------------------
       private void UpdateMigratedVnicsIscsiInfo(VnicInfo vnicInfo, string destinationPortgroupName)
       {
           // A vnic with no device name or no host cannot be matched to iSCSI bindings, so it is
           // ignored.
           if (vnicInfo == null || vnicInfo.VNic == null || string.IsNullOrEmpty(vnicInfo.VNic.Device) || vnicInfo.Host == null)
               return;

           IscsiMigrationValidator validator = GetIscsiMigrationValidator(vnicInfo.Host);
           
           validator.UpdateMigratedVnicsIscsiInfo(vnicInfo, destinationPortgroupName);
       }

       private IscsiMigrationValidator GetIscsiMigrationValidator(HostSystem host)
       {
           IscsiMigrationValidator retVal;

           // A validator is made only for a host that already has an update record; otherwise null
           // is returned and nothing is cached, so a later call can still create one once the
           // record exists.
           if(!mHostIscsiValidatorsMap.TryGetValue(host, out retVal))
           {
               HostUpdateInfo hostInfo = GetHostUpdateInfo(host, false);
               if(hostInfo != null)
               {
                   retVal = new IscsiMigrationValidator(DvsWizardMediator, hostInfo);
                   mHostIscsiValidatorsMap[host] = retVal;
               }
           }

           return retVal;
       }

       //--------------------------------------------------------------------------
       // Helper methods
       //--------------------------------------------------------------------------
       private HostUpdateInfo GetHostUpdateInfo(HostSystem host, bool createNew)
       {
           HostUpdateInfo hostUpdateInfo;
           // Additions are checked first; the update table is consulted only when the host is not
           // queued for addition.
           if (!mHostsToAdd.TryGetValue(host, out hostUpdateInfo))
               mHostsToUpdate.TryGetValue(host, out hostUpdateInfo);

           if (hostUpdateInfo == null && createNew)
           {
               // Hosts created on demand always go to the update table, never to the additions.
               hostUpdateInfo = new HostUpdateInfo(host);
               mHostsToUpdate.Add(host,hostUpdateInfo);
           }
           return hostUpdateInfo;
       }

       //--------------------------------------------------------------------------
       // Inner classes 
       //--------------------------------------------------------------------------
       public enum HostPnicValidationResult
       {
           /// <summary>
           /// Results of ValidatePnicAssignment; OK means every checked host passed.
           /// </summary>
           OK,
           NoPnicForHost,
           PnicsExceedUplinks
       }
       
       /// <summary>
       /// Pending changes for one host: the pnics to add, remove or re-assign, vnic moves, and
       /// per-uplink-portgroup pnic counts. The switch and unused-pnic tables are derived later by
       /// one of the two Build methods.
       /// </summary>
       public class HostUpdateInfo  : ICloneable
       {
           private readonly HostSystem mHost;
 
           private readonly Dictionary<string, PnicUpdateInfo > mPnicsToAdd;
           private readonly List<string> mPnicsToRemove;
           private readonly Dictionary<string, PnicUpdateInfo > mPnicsToUpdate;  
           private readonly Dictionary<VnicInfo,string > mVnicsToUpdate;
           /// <summary>
           /// Maps an uplink portgroup key to how many pnics have been assigned to it; a missing
           /// key counts as 0.
           /// </summary>
           private readonly Dictionary<string, int> mPnicsToUplinkCount;
           /// <summary>
           /// Pnics to add that need no change on the switch currently holding them, as decided by
           /// BuildAddHostNetworkConfigUpdateInfo.
           /// </summary>
           private readonly Dictionary<string, DvsWizardConfiguration.PnicUpdateInfo> mUnusedPnics;
           /// <summary>
           /// Keyed by switch object, so each existing switch gets one entry gathering all of its
           /// pnic changes.
           /// </summary>
           private readonly Dictionary<object, VSwitchUpdateInfo> mVSwitchesToUpdate;
 
           /// <summary>
           /// Set only by the Build methods; IsNetworkConfigCommandNeeded asserts it.
           /// </summary>
           private bool mUpdateInfoAvailable;
           private int? mMaxProxySwitchPorts = null;
 
           public HostSystem Host
           {
               get { return mHost; }
           }
 
           public bool IsNetworkConfigCommandNeeded
           {
               get
               {
                   VpxDebug.Assert(mUpdateInfoAvailable);
                   // True when a switch must change, a vnic moves, or some pnic to add is not
                   // already in place; for example 3 pnics to add with 2 of them unused gives 3 >
                   // 2, so a command is needed.
                   return (mVSwitchesToUpdate.Count > 0 || mVnicsToUpdate.Count > 0 || mPnicsToAdd.Count > mUnusedPnics.Count);
               }
           }

           public Dictionary<string, PnicUpdateInfo> PnicsToAdd
           {
               get { return mPnicsToAdd; }
           }

           public List<string> PnicsToRemove
           {
               get { return mPnicsToRemove; }
           }
 
           public Dictionary<string, PnicUpdateInfo> PnicsToUpdate
           {
               get { return mPnicsToUpdate; }
           }

           public Dictionary<string, PnicUpdateInfo> UnusedPnics
           {
               get { return mUnusedPnics; }
           }
 
           public Dictionary<VnicInfo,string> VnicsToUpdate
           {
               get{ return mVnicsToUpdate;}
           }

           public Dictionary<string, int> PnicsToUplinkCount
           {
               get { return mPnicsToUplinkCount; }
           }

           public Dictionary<object, VSwitchUpdateInfo> VSwitchesToUpdate
           {
               get { return mVSwitchesToUpdate; }
           }

           public int? MaxProxySwitchPorts
           {
               get { return mMaxProxySwitchPorts;}
               set { mMaxProxySwitchPorts = value;}
           }
 
           public HostUpdateInfo(HostSystem host)
           {
               mHost = host;
               mPnicsToUplinkCount = new Dictionary<string, int>();
               mPnicsToAdd = new Dictionary<string, PnicUpdateInfo>();
               mPnicsToRemove = new List<string>();
               mPnicsToUpdate = new Dictionary<string, PnicUpdateInfo>();
               mUnusedPnics = new Dictionary<string, PnicUpdateInfo>();
               mVSwitchesToUpdate = new Dictionary<object, VSwitchUpdateInfo>();
               mVnicsToUpdate = new Dictionary<VnicInfo, string>();
           }

           public object Clone()
           {
               HostUpdateInfo clone = new HostUpdateInfo(this.Host);
               // The derived-data flag is copied along with the tables, so a clone built after a
               // Build call can still answer IsNetworkConfigCommandNeeded.
               clone.mUpdateInfoAvailable = mUpdateInfoAvailable;
               clone.mMaxProxySwitchPorts = mMaxProxySwitchPorts;

               DVSWizardUtil.CloneDictionary<string, PnicUpdateInfo>(PnicsToAdd, clone.PnicsToAdd);
               DVSWizardUtil.CloneList<string>(PnicsToRemove, clone.PnicsToRemove);
               DVSWizardUtil.CloneDictionary<string, PnicUpdateInfo>(PnicsToUpdate, clone.PnicsToUpdate);
               DVSWizardUtil.CloneDictionary<VnicInfo, string>(VnicsToUpdate, clone.VnicsToUpdate);
               DVSWizardUtil.CloneDictionary<string, PnicUpdateInfo>(UnusedPnics, clone.UnusedPnics);
               DVSWizardUtil.CloneDictionary<string, int>(PnicsToUplinkCount, clone.PnicsToUplinkCount);
               DVSWizardUtil.CloneDictionary<object, VSwitchUpdateInfo>(VSwitchesToUpdate, clone.VSwitchesToUpdate);

               return clone;
           }

           public void AddPnic(string pnicDevice, string uplinkPortgroupKey)
           {
               PnicUpdateInfo pnicUpdateInfo = new PnicUpdateInfo();
               pnicUpdateInfo.PortgroupKey = uplinkPortgroupKey;
               // Adding the same device twice keeps only the last portgroup key.
               mPnicsToAdd[pnicDevice] = pnicUpdateInfo;
           }

           public void RemovePnic(string pnicDevice)
           {
               // Duplicates are kept; a pnic removed twice appears twice.
               mPnicsToRemove.Add(pnicDevice);
           }

           /// <summary>
           /// Always replaces any earlier update entry for the device, so fields not passed are
           /// reset to null.
           /// </summary>
           public void UpdatePnic(string pnicDevice, string uplinkPortgroupKey, string uplinkPortKey, string dvUplink)
           {
               PnicUpdateInfo pnicUpdateInfo = new PnicUpdateInfo();
               pnicUpdateInfo.PortgroupKey = uplinkPortgroupKey;
               pnicUpdateInfo.PortKey = uplinkPortKey;
               pnicUpdateInfo.DVUplink = dvUplink;
               mPnicsToUpdate[pnicDevice] = pnicUpdateInfo;
           }

           public void UpdateVnic(VnicInfo vnicInfo, string portgroupKey)
           {
               mVnicsToUpdate[vnicInfo] = portgroupKey;
           }

           public void UpdatePnicsToUplinkCount(string uplinkPGKey)
           {
               int count;
               // TryGetValue leaves count at 0 for a new key, so the first call stores 1 and the
               // second stores 2.
               mPnicsToUplinkCount.TryGetValue(uplinkPGKey, out count);
               count++;
               mPnicsToUplinkCount[uplinkPGKey] = count;
           }

           public void BuildAddHostNetworkConfigUpdateInfo(VpxClient.DVS.DVSWizard.Data.HostItemInfo hostInfo, string dvsUuid)
           {
               // Both derived tables are rebuilt from scratch, so repeated calls do not pile up
               // entries.
               mUnusedPnics.Clear();
               mVSwitchesToUpdate.Clear();

               mUpdateInfoAvailable = true;

               foreach (KeyValuePair<string, PnicUpdateInfo> pnic in PnicsToAdd)
               {
                   object pNicVirtualSwitch = hostInfo.GetSwitchOfPnic(pnic.Key);

                   // A pnic already on this distributed switch's proxy switch needs no move; with
                   // an empty dvsUuid this case never matches, so such a pnic is taken from its
                   // proxy switch instead.
                   if(pNicVirtualSwitch is HostProxySwitch && !String.IsNullOrEmpty(dvsUuid) && (pNicVirtualSwitch as HostProxySwitch).DvsUuid == dvsUuid )
                   {
                       mUnusedPnics[pnic.Key] = pnic.Value;
                   }   
                   else if (pNicVirtualSwitch == null)
                   {
                       mUnusedPnics[pnic.Key] = pnic.Value;
                   }
                   else
                   {
                       VSwitchUpdateInfo switchInfo;
                       if (!mVSwitchesToUpdate.TryGetValue(pNicVirtualSwitch, out switchInfo))
                       {
                           switchInfo = new VSwitchUpdateInfo();
                           switchInfo.VSwitch = pNicVirtualSwitch;
                           mVSwitchesToUpdate[pNicVirtualSwitch] = switchInfo;
                       }

                       // Any other switch must give up the pnic before it can join the distributed
                       // switch.
                       switchInfo.RemovePnic(pnic.Key);
                   }

               }

           }

           public void BuildManageHostNetworkConfigUpdateInfo(DvsWizardConfiguration configuration, VpxClient.DVS.DVSWizard.Data.HostItemInfo hostInfo)
           {
               // Only the switch table is rebuilt here; mUnusedPnics keeps whatever it held
               // before.
               mVSwitchesToUpdate.Clear();
               mUpdateInfoAvailable = true;

               // With no pnic changes at all, the switch table stays empty and no network command
               // is needed for pnics.
               if (PnicsToAdd.Count == 0
                   && PnicsToUpdate.Count == 0
                   && PnicsToRemove.Count == 0)
                   return;
 
               HostProxySwitch dvSwitch = null;
               foreach (HostProxySwitch pSwitch in hostInfo.NetworkInfo.ProxySwitch)
               {
                   // The host's proxy switch for this distributed switch is found by matching the
                   // mediator's switch UUID; if the host has none, the method returns with no
                   // switch changes recorded.
                   if (pSwitch.DvsUuid == configuration.DvsWizardMediator.GetDvsUuid())
                   {
                       dvSwitch = pSwitch;
                       break;
                   }
               }

               if (dvSwitch == null)
                   return;

               VSwitchUpdateInfo dvSwitchInfo;
               if (!mVSwitchesToUpdate.TryGetValue(dvSwitch, out dvSwitchInfo))
               {
                   dvSwitchInfo = new VSwitchUpdateInfo();
                   dvSwitchInfo.VSwitch = dvSwitch;
                   mVSwitchesToUpdate[dvSwitch] = dvSwitchInfo;
               }

               foreach (KeyValuePair<string, PnicUpdateInfo> pnic in PnicsToAdd)
               {
                   // A pnic currently on any switch is first removed from it; a pnic already on
                   // this proxy switch therefore gets both a removal and an addition on the same
                   // entry.
                   object pnicSwitch = hostInfo.GetSwitchOfPnic(pnic.Key);
                   if (pnicSwitch != null)
                   {
                       VSwitchUpdateInfo switchInfo;
                       if (!mVSwitchesToUpdate.TryGetValue(pnicSwitch, out switchInfo))
                       {
                           switchInfo = new VSwitchUpdateInfo();
                           switchInfo.VSwitch = pnicSwitch;
                           mVSwitchesToUpdate[pnicSwitch] = switchInfo;
                       }
 
                       switchInfo.RemovePnic(pnic.Key);
                   }

                   if (dvSwitchInfo != null)
                       dvSwitchInfo.AddPnic(pnic.Key, pnic.Value);
               }

               if (dvSwitchInfo != null)
               {
                   // Removals and re-assignments apply only to the distributed switch's proxy
                   // switch, not to the other switches.
                   foreach (string pnic in PnicsToRemove)
                       dvSwitchInfo.RemovePnic(pnic);
                   
                   foreach (KeyValuePair<string, PnicUpdateInfo> pnic in PnicsToUpdate)
                       dvSwitchInfo.UpdatePnic(pnic.Key, pnic.Value);
               }
           }
 
       }
 
       /// <summary>
       /// The pnic changes one switch on the host must make; VSwitch is a standard switch or a
       /// proxy switch object, as returned by the host info.
       /// </summary>
       public class VSwitchUpdateInfo : ICloneable
       {
           private object mVSwitch;
 
           public object VSwitch
           {
               get { return mVSwitch; }
               set { mVSwitch = value; }
           }
 
           private readonly List<string> mPnicsToRemove = new List<string>();
           private readonly Dictionary<string, PnicUpdateInfo > mPnicsToAdd = new Dictionary<string, PnicUpdateInfo >();
           private readonly Dictionary<string, PnicUpdateInfo > mPnicsToUpdate = new Dictionary<string, PnicUpdateInfo>();
 
           public List<string> PnicsToRemove
           {
               get { return mPnicsToRemove; }
           }

           public Dictionary<string, PnicUpdateInfo> PnicsToAdd
           {
               get { return mPnicsToAdd; }
           }
 
           public Dictionary<string, PnicUpdateInfo> PnicsToUpdate
           {
               get { return mPnicsToUpdate; }
           }

           public object Clone()
           {
               VSwitchUpdateInfo clone = new VSwitchUpdateInfo();
               clone.VSwitch = VSwitch;

               DVSWizardUtil.CloneList<string>(PnicsToRemove, clone.PnicsToRemove); 
               DVSWizardUtil.CloneDictionary<string, PnicUpdateInfo>(PnicsToAdd, clone.PnicsToAdd);
               DVSWizardUtil.CloneDictionary<string, PnicUpdateInfo>(PnicsToUpdate, clone.PnicsToUpdate); 
               return clone;
           }

           public void RemovePnic(string pnicDevice)
           {
               mPnicsToRemove.Add(pnicDevice);
           }

           public void AddPnic(string pnicDevice, PnicUpdateInfo uplinkInfo)
           {
               // Dictionary.Add throws if the device is already present, so each pnic may be added
               // only once per switch entry; the Build methods clear the table first to keep that
               // true.
               mPnicsToAdd.Add(pnicDevice, uplinkInfo);
           }

           public void UpdatePnic(string pnicDevice, PnicUpdateInfo uplinkInfo)
           {
               // Like AddPnic, a second update for the same device throws.
               mPnicsToUpdate.Add(pnicDevice, uplinkInfo);
           }

       }
 
       /// <summary>
       /// Target of one pnic: uplink portgroup key, uplink port key and uplink name; any of them
       /// may be null when not chosen.
       /// </summary>
       public class PnicUpdateInfo : ICloneable
       {
           private string mPortgroupKey;
           private string mPortKey;
           private string mDVUplink;
 
           public string PortgroupKey
           {
               get { return mPortgroupKey; }
               set { mPortgroupKey = value; }
           }

           public string PortKey
           {
               get { return mPortKey; }
               set { mPortKey = value; }
           }

           public string DVUplink
           {
               get { return mDVUplink; }
               set { mDVUplink = value; }
           }

           public object Clone()
           {
               PnicUpdateInfo clone = new PnicUpdateInfo();
               clone.PortgroupKey = PortgroupKey;
               clone.PortKey = PortKey;
               clone.DVUplink = DVUplink;
               return clone;
           }
       }

       /// <summary>
       /// One VM's adapter moves, with the change version captured when its first adapter was
       /// moved.
       /// </summary>
       public class VMUpdateInfo : ICloneable
       {
           private readonly Dictionary<VirtualEthernetCard, string> mAdapterToPortgroupMap = new Dictionary<VirtualEthernetCard,string>();
           private VirtualMachine mVM;
           private string mChangeVersion;

           public VirtualMachine VM
           {
               get { return mVM; }
               set { mVM = value; }
           }

           public string ChangeVersion
           {
               get { return mChangeVersion; }
               set { mChangeVersion = value; }
           }

           public Dictionary <VirtualEthernetCard, string> AdapterToPortgroupMap
           {
               get { return mAdapterToPortgroupMap; }
           }
 
           public object Clone()
           {
               VMUpdateInfo clone = new VMUpdateInfo();
               clone.VM = this.VM;
               clone.ChangeVersion = ChangeVersion;
               DVSWizardUtil.CloneDictionary<VirtualEthernetCard,string>(AdapterToPortgroupMap, clone.AdapterToPortgroupMap);
               return clone;
           }

           public void AddAdapter(VirtualEthernetCard adapter, string destinationPortgroupKey)
           {
               // Re-adding an adapter replaces its destination, so each adapter maps to one
               // portgroup key.
               mAdapterToPortgroupMap[adapter] = destinationPortgroupKey;
           }
       }
   }
}
