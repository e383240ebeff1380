/*
 * Gathers the virtual machines whose network adapters are attached to a migration source, either a
 * datacenter or a network, and marks each one by whether its host is also on the destination
 * network. LoadVirtualMachines starts up to two property-collector retrievals, one for the
 * source's virtual machines and one for the destination's hosts. Their handlers fill mVMsList and
 * mHostsOnDestinationNetwork. NotifyAsyncCallComplete waits until both invocation fields are null,
 * then MergeResuls sets DestinationAccessible and the stored callback runs. The current source and
 * destination are remembered so that repeat calls reload only what changed, and LoadVMDetails
 * separately caches per-VM config options for VMs with a PCNet32 adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VpxClient.DVS.MigrateWizard
{
   /// <summary>
   /// Tracks one load at a time: each LoadVirtualMachines call replaces the stored callback, and a
   /// changed source or destination replaces the in-flight invocation fields, so replies to older
   /// requests are dropped.
   /// </summary>
   public class VMsDataProvider
   {
      /// <summary>
      /// methodInvocationId is the object returned by the call that started the work, or null when
      /// the result was ready at once; error is null on success.
      /// </summary>
      public delegate void AsyncOperationReturnHandler(object methodInvocationId, Exception error);

      /// <summary>
      /// Supplies the property collector used for both retrievals and the inventory used to find a
      /// datacenter's root VM folder.
      /// </summary>
      private readonly VmomiSupport.Service mService;
      /// <summary>
      /// Same list instance for the provider's lifetime; it is cleared in place when the source
      /// changes, so a reference obtained from GetVirtualMachines sees later reloads.
      /// </summary>
      private readonly List<VMSelectionInfo> mVMsList = new List<VMSelectionInfo>();
      /// <summary>
      /// Cache filled by LoadVMDetails; entries are never removed here, so a VM queried once is
      /// answered from the map on later calls, even after the source changes.
      /// </summary>
      private readonly Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.ConfigOption> mVMConfigOptionsMap = new Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.ConfigOption>();

      /// <summary>
      /// Last requested source and destination; LoadVirtualMachines compares new arguments against
      /// them by reference to decide what to reload.
      /// </summary>
      private Vmomi.ManagedEntity mSource;
      /// <summary>
      /// Only set when the source changes; CheckEthernetCardBacking reads it when the source is a
      /// distributed portgroup.
      /// </summary>
      private string mSourcePortgroupKey;
      private Vmomi.Network mDestination;
      /// <summary>
      /// Set to null when a hosts load starts and filled by HostsRetrievedHandler; MergeResuls
      /// treats null as no host being reachable.
      /// </summary>
      private IDictionary<Vmomi.HostSystem, String> mHostsOnDestinationNetwork;

      /// <summary>
      /// Non-null while a load requested through LoadVirtualMachines is outstanding; it is the id
      /// handed back to callers and later passed to the callback.
      /// </summary>
      private object mLoadVMsAsyncId;
      /// <summary>
      /// Retrievals currently in flight; each handler ignores any reply whose invocation is not the
      /// one stored here, and NotifyAsyncCallComplete sets them to null as they finish.
      /// </summary>
      private QuabeVia.MethodInvocation mLoadVirtualMachinesMI;
      private QuabeVia.MethodInvocation mLoadHostsMI;
      /// <summary>
      /// Replaced on every LoadVirtualMachines call, so a still-pending load reports to the most
      /// recent caller's handler.
      /// </summary>
      private AsyncOperationReturnHandler mVirtualMachinesLoadedCallback;

      public VMsDataProvider(VmomiSupport.Service service)
      {
         VpxDebug.Assert(service != null);
         mService = service;
      }

      /// <summary>
      /// Returns the live list rather than a copy; its contents are complete only after the load
      /// callback has run without error.
      /// </summary>
      public List<VMSelectionInfo> GetVirtualMachines() { return mVMsList; }

      /// <summary>
      /// Returns the id that the callback will later receive, or null when the callback has already
      /// been invoked before returning.
      /// </summary>
      public object LoadVirtualMachines(
          Vmomi.ManagedEntity migrationSource,
          string sourcePortgroupKey,
          Vmomi.Network migrationDestination,
          AsyncOperationReturnHandler virtualMachinesLoadedCallback)
      {
         VpxDebug.Assert(migrationSource is Vmomi.Datacenter
             || migrationSource is Vmomi.Network);
         VpxDebug.Assert(migrationDestination != null);

         mVirtualMachinesLoadedCallback = virtualMachinesLoadedCallback;

         // Four cases: same source and destination with nothing pending reports at once; the same
         // pair with a load pending returns the pending id; the same source with a new destination
         // reloads only the hosts; a new source reloads the virtual machines and, if the
         // destination also changed, the hosts.
         if (mSource == migrationSource)
         {
            if (mDestination == migrationDestination)
            {
               if (mLoadVMsAsyncId == null)
               {
                  // DVS and DVPG are the same.
                  if (mVirtualMachinesLoadedCallback != null)
                  {
                     // Reports completion with a null id; the caller then also receives null,
                     // because mLoadVMsAsyncId is null on this path.
                     mVirtualMachinesLoadedCallback(null, null);
                  }
               }
               else
               {
                  // Async virtual machines retrieval is in progress.
                  return mLoadVMsAsyncId;
               }
            }
            else
            {
               // DVPG has been changed but the virtual machines list is up to date,
               // retrieve dvpg hosts only.
               mLoadVMsAsyncId = new object();
               // Clearing the old invocation means a late reply for the previous destination fails
               // the identity check in HostsRetrievedHandler. A virtual machines load still in
               // flight keeps running, and completion waits for it too.
               mLoadHostsMI = null;
               mDestination = migrationDestination;
               LoadHostsOnDestinationNetwork();
            }
         }
         else
         {
            // A new id per changed request; once replaced, an earlier id is never passed to the
            // callback.
            mLoadVMsAsyncId = new object();
            mLoadVirtualMachinesMI = null;

            // Populates mVMsList.
            // Source changed, retrieve the virtual machines for new source.
            mSource = migrationSource;
            // A call that keeps the same source but passes a different key never reaches this
            // line, so the stored key stays as before.
            mSourcePortgroupKey = sourcePortgroupKey;
            LoadVirtualMachines();

            // Checked after LoadVirtualMachines, so mLoadVirtualMachinesMI now shows whether a
            // retrieval was actually started.
            if (mDestination != migrationDestination)
            {
               mLoadHostsMI = null;
               mDestination = migrationDestination;
               LoadHostsOnDestinationNetwork();
            }
            else if (mLoadVirtualMachinesMI == null && mLoadHostsMI == null)
            {
               // Nothing was started, so completion is reported at once with a null id.
               mLoadVMsAsyncId = null;
               // The list was just cleared and no retrieval refilled it, so it is empty here and
               // the merge marks nothing.
               MergeResuls();
               if (mVirtualMachinesLoadedCallback != null)
               {
                  mVirtualMachinesLoadedCallback(null, null);
               }
            }
         }
         return mLoadVMsAsyncId;
      }

      /// <summary>
      /// Fetches and caches the VM's config option only when the chosen adapter is a PCNet32, or,
      /// with no adapter given, when any of the VM's listed adapters is one. When the option is
      /// already cached or no PCNet32 is involved, the callback runs at once with a null id and
      /// null is returned.
      /// </summary>
      public object LoadVMDetails(
          VMSelectionInfo vmInfo,
          Vmomi.Vm.Device.VirtualEthernetCard adapter,
          AsyncOperationReturnHandler vmDetailsLoaded)
      {
         VpxDebug.Assert(vmInfo != null);
         VpxDebug.Assert(vmInfo.VM != null);
         VpxDebug.Assert(vmInfo.NetworkDevices != null);

         // ContainsKey rather than a null check: a successful query whose result is not a
         // ConfigOption stores null, and that still counts as loaded.
         if (mVMConfigOptionsMap.ContainsKey(vmInfo.VM))
         {
            if (vmDetailsLoaded != null)
            {
               vmDetailsLoaded(null, null);
            }

            return null;
         }

         object asyncId = null;

         var isPcNetAdapterSelected = false;

         // A non-null adapter of another type leaves the flag false without looking at the VM's
         // other devices.
         if (adapter is Vmomi.Vm.Device.VirtualPCNet32)
         {
            isPcNetAdapterSelected = true;
         }
         else if (adapter == null)
         {
            foreach (var o in vmInfo.NetworkDevices)
            {
               if (o is Vmomi.Vm.Device.VirtualPCNet32)
               {
                  isPcNetAdapterSelected = true;
                  break;
               }
            }
         }

         if (isPcNetAdapterSelected)
         {
            // A fresh object captured by both nested callbacks, so the caller can match the
            // completion to this call.
            asyncId = new object();

            // Two chained asynchronous calls, first the VM's environment browser and then its
            // config option; an error from either is passed to vmDetailsLoaded together with
            // asyncId.
            vmInfo.VM.GetEnvironmentBrowser(pi =>
            {
               if (pi.Error != null)
               {
                  if (vmDetailsLoaded != null)
                  {
                     vmDetailsLoaded(asyncId, pi.Error);
                  }
               }
               else
               {
                  var envBrowser = pi.ReturnValue as Vmomi.EnvironmentBrowser;
                  if (envBrowser != null)
                  {
                     envBrowser.QueryConfigOption((string)null, (Vmomi.HostSystem)null, mi =>
                     {
                        if (mi.Error == null)
                        {
                           // Cached only on success, so a failed query is retried on the next
                           // LoadVMDetails call for this VM.
                           mVMConfigOptionsMap[vmInfo.VM]
                               = mi.ReturnValue as Vmomi.Vm.ConfigOption;
                        }

                        if (vmDetailsLoaded != null)
                        {
                           vmDetailsLoaded(asyncId, mi.Error);
                        }
                     });
                  }
               }
            });
         }
         else if (vmDetailsLoaded != null)
         {
            vmDetailsLoaded(null, null);
         }

         return asyncId;
      }

      /// <summary>
      /// Returns null both when no option has been loaded for the VM and when the cached entry
      /// itself is null.
      /// </summary>
      public Vmomi.Vm.ConfigOption GetVMConfigOption(VMSelectionInfo vmInfo)
      {
         VpxDebug.Assert(vmInfo != null);
         VpxDebug.Assert(vmInfo.VM != null);

         Vmomi.Vm.ConfigOption configOption;

         mVMConfigOptionsMap.TryGetValue(vmInfo.VM, out configOption);

         return configOption;
      }

      // The result will be sent to VirtualMachinesRetrievedHandler
      private void LoadVirtualMachines()
      {
         // Runs only when the source changed. The list is cleared even when no filter can be
         // built, so a datacenter without a usable root VM folder yields an empty list and no
         // retrieval.
         VpxDebug.Assert(mSource is Vmomi.Network
             || mSource is Vmomi.Datacenter);

         // Reset the data
         mVMsList.Clear();

         // Create the filter spec & perform retrieval
         var propsFilter =
             new Vmomi.Core.PropertyCollector.FilterSpecArray();

         Vmomi.Core.PropertyCollector.FilterSpec filterSpec;
         if (mSource is Vmomi.Network)
         {
            filterSpec = GetVMFilterSpecBySourceNetwork((Vmomi.Network)mSource);
         }
         else
         {
            filterSpec = GetVMFilterSpecByDatacenter((Vmomi.Datacenter)mSource);
         }

         if (filterSpec != null)
         {
            propsFilter.Append(filterSpec);

            // The reply arrives in VirtualMachinesRetrievedHandler, which compares it against this
            // stored invocation.
            mLoadVirtualMachinesMI = mService.UpdatesManager.PropertyCollector.RetrieveContents(
                propsFilter, VirtualMachinesRetrievedHandler);
         }
      }

      /// <summary>
      /// Walks from the network to its virtual machines and from each VM to its host, so the reply
      /// holds VM objects plus HostSystem objects whose names GetHostNames reads. The VM's network
      /// property and portgroup keys are not requested, so NetworkKeys stays empty for network
      /// sources.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpec GetVMFilterSpecBySourceNetwork(
          Vmomi.Network sourceNetwork)
      {
         var filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         // Filter the retrieval to just specific portGroup & virtual machines.
         // Specify the entry point && traversal for both properties into PropertySpec
         // (each spec may have more than one traversal - build all possible relations).
         var objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = sourceNetwork;

         var spec1 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         spec1.Type = typeof(Vmomi.Network);
         spec1.Path = VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm;
         objectSpec.SelectSet.Append(spec1);

         var spec2 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         spec2.Type = typeof(Vmomi.VirtualMachine);
         spec2.Path = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host;
         // Nested inside spec1, so the host hop is taken only from objects reached through the
         // network's vm property.
         spec1.SelectSet.Append(spec2);

         filterSpec.ObjectSet.Append(objectSpec);
         // Filter properties
         filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.EffectiveRole,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host,
             VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name
             );

         return filterSpec;
      }

      /// <summary>
      /// Returns null when the inventory node for the datacenter is missing or its root VM folder
      /// is not a Folder; the caller then starts no retrieval.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpec GetVMFilterSpecByDatacenter(
          Vmomi.Datacenter sourceDatacenter)
      {
         var dcNode = mService.Inventory.GetNode(sourceDatacenter) as VmomiSupport.DatacenterNode;
         if (dcNode == null || dcNode.RootVirtualMachineFolder == null
             || !(dcNode.RootVirtualMachineFolder.ManagedObject is Vmomi.Folder))
         {
            return null;
         }

         var filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         var dcRootFolder = dcNode.RootVirtualMachineFolder.ManagedObject as Vmomi.Folder;

         // Filter the retrieval to just specific portGroup & virtual machines.
         // Specify the entry point && traversal for both properties into PropertySpec
         // (each spec may have more than one traversal - build all possible relations).
         var objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = dcRootFolder;

         var spec1 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         spec1.Type = typeof(Vmomi.Folder);
         spec1.Name = "childEntities";
         spec1.Path = VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
         objectSpec.SelectSet.Append(spec1);

         // A selection spec naming spec1 makes the traversal recursive, so folders at any depth
         // under the root folder are walked, not just its direct children.
         var spec1_1 = Vmomi.Core.PropertyCollector.SelectionSpec.NewInstance();
         spec1_1.Name = spec1.Name;
         spec1.SelectSet.Append(spec1_1);

         var spec2 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         spec2.Type = typeof(Vmomi.VirtualMachine);
         spec2.Path = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host;
         spec1.SelectSet.Append(spec2);

         // Following each VM's networks brings the portgroup objects into the reply, which lets
         // GetPortGroups map them to their keys.
         var spec3 = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         spec3.Type = typeof(Vmomi.VirtualMachine);
         spec3.Path = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network;
         spec1.SelectSet.Append(spec3);

         filterSpec.ObjectSet.Append(objectSpec);
         // Filter properties
         filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.EffectiveRole,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role,
             VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host,
             VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name,
             VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key);

         return filterSpec;
      }
      /// <summary>
      /// Starts the second retrieval: the hosts attached to the destination network, with only
      /// their names.
      /// </summary>
      private void LoadHostsOnDestinationNetwork()
      {
         VpxDebug.Assert(mDestination != null);

         // Reset first so MergeResuls never pairs the new destination with the hosts of the
         // previous one.
         mHostsOnDestinationNetwork = null;

         // Create the filter spec & perform retrieval
         var propsFilter =
             new Vmomi.Core.PropertyCollector.FilterSpecArray();

         var filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         filterSpec.ObjectSet.Append(
             QuabeVia.Utils.PropertyCollectorOps.ToObjectSpec(
                 mDestination, VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Host));

         filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
             VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name);

         propsFilter.Append(filterSpec);

         mLoadHostsMI = mService.UpdatesManager.PropertyCollector.RetrieveContents(
             propsFilter, HostsRetrievedHandler);
      }

      // Called when retrieved virtual machine list asynchronously (virtual machines of the given source).
      private void VirtualMachinesRetrievedHandler(QuabeVia.MethodInvocation mi)
      {
         // Replies from superseded or abandoned loads are dropped here, since the stored
         // invocation has been replaced or cleared.
         if (mLoadVirtualMachinesMI != mi)
         {
            return;
         }

         if (mi.Error != null)
         {
            QuabeVia.Utils.Log.Trace(mi.Error);
            NotifyAsyncCallComplete(mLoadVirtualMachinesMI, mi.Error);
            return;
         }

         // Get the virtual machines list from the returned result
         var result = mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
         // A reply without an ObjectContentArray completes the load as a success, with the list
         // left empty.
         if (result == null)
         {
            NotifyAsyncCallComplete(mLoadVirtualMachinesMI, null);
            return;
         }

         // Both maps come from this same reply, because the traversals return hosts and portgroups
         // alongside the VMs.
         var hostsMap = GetHostNames(result);
         var portGroupsMap = GetPortGroups(result);

         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in result)
         {
            if (!(oc.Obj is Vmomi.VirtualMachine))
            {
               continue;
            }

            var info = new VMSelectionInfo();
            info.VM = oc.Obj as Vmomi.VirtualMachine;
            Vmomi.Vm.Device.VirtualDeviceArray deviceArr = null;
            var notSupportedVm = false;
            // Devices are only stored here and checked after the loop, because
            // CheckEthernetCardBacking reads NetworkKeys, which a later property may fill. A break
            // marks the VM as excluded and skips its remaining properties.
            foreach (Vmomi.DynamicProperty dp in oc.PropSet)
            {
               // A null value skips that property's check; for example, a VM with no effective
               // role reported is not excluded for lacking privileges.
               if (dp.Val == null)
               {
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
               {
                  info.Name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(dp.Val as string);
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
               {
                  deviceArr = dp.Val as Vmomi.Vm.Device.VirtualDeviceArray;
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template)
               {
                  // Templates, VMs without the edit-device privilege, VMs not in the connected
                  // state and fault-tolerance secondaries are all excluded through notSupportedVm.
                  if ((bool)dp.Val)
                  {
                     notSupportedVm = true;
                     break;
                  }
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.EffectiveRole)
               {
                  QuabeVia.IntArray editDeviceRole = dp.Val as QuabeVia.IntArray;
                  if (!Util.CheckPrivilegeOnEntity(info.VM, editDeviceRole,
                      VmomiSupport.PrivilegeIds.VirtualMachine.Config.EditDevice))
                  {
                     notSupportedVm = true;
                     break;
                  }
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState)
               {
                  if ((Vmomi.VirtualMachine.ConnectionState)dp.Val
                      != Vmomi.VirtualMachine.ConnectionState.connected)
                  {
                     notSupportedVm = true;
                     break;
                  }
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Host)
               {
                  // HostName stays null when the host's name was not in the reply or was empty.
                  info.Host = (Vmomi.HostSystem)dp.Val;
                  string hostName;
                  hostsMap.TryGetValue(info.Host, out hostName);
                  info.HostName = hostName;
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role)
               {
                  info.FTRole = (int)dp.Val;
                  if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(info.FTRole))
                  {
                     notSupportedVm = true;
                     break;
                  }
                  continue;
               }
               if (dp.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network)
               {
                  var arr = dp.Val as Vmomi.NetworkArray;
                  if (arr != null)
                  {
                     foreach (object networkObj in arr)
                     {
                        // Distributed portgroups are recorded by their key from portGroupsMap and
                        // other networks by Id; a portgroup missing from the map adds nothing.
                        if (networkObj is Vmomi.Dvs.DistributedVirtualPortgroup)
                        {
                           string portGroupKey;
                           portGroupsMap.TryGetValue((Vmomi.Dvs.DistributedVirtualPortgroup)networkObj, out portGroupKey);
                           if (!string.IsNullOrEmpty(portGroupKey))
                           {
                              info.NetworkKeys.Add(portGroupKey);
                           }
                        }
                        else if (networkObj is Vmomi.Network)
                        {
                           info.NetworkKeys.Add((networkObj as Vmomi.Network).Id);
                        }
                        else
                        {
                           VpxDebug.Assert(false, "Unsupported network type.");
                        }
                     }
                  }
               }
            }

            // Only ethernet cards whose backing CheckEthernetCardBacking accepts are kept, and a
            // VM left with none of them is not added.
            if (!notSupportedVm)
            {
               if (deviceArr != null)
               {
                  foreach (Vmomi.Vm.Device.VirtualDevice device in deviceArr)
                  {
                     if (device is Vmomi.Vm.Device.VirtualEthernetCard
                         && CheckEthernetCardBacking(info,
                         (Vmomi.Vm.Device.VirtualEthernetCard)device))
                     {
                        info.NetworkDevices.Add((Vmomi.Vm.Device.VirtualEthernetCard)device);
                     }
                  }
               }

               // currently we can not migrate vm without virtual nic
               if (info.NetworkDevices.Count > 0)
               {
                  // keep track of all VMs so we can eval on destination
                  mVMsList.Add(info);
               }
            }
         }
         // Sort vms
         mVMsList.Sort((VMSelectionInfo a, VMSelectionInfo b) =>
             String.Compare(a.Name, b.Name));

         // The list has been sorted by name with String.Compare, so a null name sorts first.
         // Completion goes through NotifyAsyncCallComplete, which finishes the whole load only if
         // the hosts retrieval is also done.
         NotifyAsyncCallComplete(mLoadVirtualMachinesMI, null);
      }

      /// <summary>
      /// Used for both replies: from the VM reply it supplies names for HostName, and from the
      /// hosts reply the set of hosts on the destination. A null array gives an empty map, and a
      /// host whose unescaped name is empty is left out.
      /// </summary>
      private IDictionary<Vmomi.HostSystem, String> GetHostNames(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
      {
         var hostsMap = new Dictionary<Vmomi.HostSystem, String>();

         if (ocArr == null)
         {
            return hostsMap;
         }

         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr)
         {
            if (!(oc.Obj is Vmomi.HostSystem))
            {
               continue;
            }

            foreach (Vmomi.DynamicProperty o in oc.PropSet)
            {
               if (o.Val == null || o.Name != VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name)
               {
                  continue;
               }

               var hostName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(o.Val as string);
               if (string.IsNullOrEmpty(hostName))
               {
                  continue;
               }

               hostsMap[(Vmomi.HostSystem)oc.Obj] = hostName;
            }
         }
         return hostsMap;
      }

      /// <summary>
      /// Maps each distributed portgroup in the reply to its key; a later entry for the same
      /// portgroup overwrites an earlier one.
      /// </summary>
      private IDictionary<Vmomi.Dvs.DistributedVirtualPortgroup, String> GetPortGroups(
          Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
      {
         var portGroupsMap = new Dictionary<Vmomi.Dvs.DistributedVirtualPortgroup, String>();

         if (ocArr == null)
         {
            return portGroupsMap;
         }

         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr)
         {
            if (!(oc.Obj is Vmomi.Dvs.DistributedVirtualPortgroup))
            {
               continue;
            }

            foreach (Vmomi.DynamicProperty o in oc.PropSet)
            {
               if (o.Val == null || o.Name != VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key)
               {
                  continue;
               }

               portGroupsMap[(Vmomi.Dvs.DistributedVirtualPortgroup)oc.Obj] = (string)o.Val;
            }
         }
         return portGroupsMap;
      }

      /// <summary>
      /// Decides by backing type whether a card counts as connected to the migration source.
      /// Example: with a portgroup source and stored key k, a card whose port has PortgroupKey k
      /// returns true, and a card on another portgroup returns false. Any other combination,
      /// including a legacy backing when the source is a network, returns false after a debug
      /// assertion.
      /// </summary>
      private bool CheckEthernetCardBacking(
          VMSelectionInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard ethernetCard)
      {
         var returnValue = false;

         var isSourceDatacenter = mSource is Vmomi.Datacenter;

         if (ethernetCard.Backing is Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo)
         {
            var devBacking = (Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo)ethernetCard.Backing;

            // A reference comparison against the source object, which can match only when the
            // source is itself a network.
            if (devBacking.Network == mSource)
            {
               returnValue = true;
            }
            else if (isSourceDatacenter && devBacking.Network != null)
            {
               returnValue = !vmInfo.NetworkKeys.Contains(devBacking.Network.Id);
               VpxDebug.Assert(!returnValue, "Assigned network could not be found.");
            }
         }
         else if (ethernetCard.Backing is Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)
         {
            var devBacking = (Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)ethernetCard.Backing;

            // Needs both a portgroup source and a non-empty stored key; with an empty key a
            // portgroup source falls past the datacenter branch and the card is not accepted.
            if (mSource is Vmomi.Dvs.DistributedVirtualPortgroup &&
                !String.IsNullOrEmpty(mSourcePortgroupKey))
            {
               // Dvpg
               if (devBacking.Port != null
                   && devBacking.Port.PortgroupKey == mSourcePortgroupKey)
               {
                  returnValue = true;
               }
            }
            else if (isSourceDatacenter && devBacking.Port != null)
            {
               // For a datacenter source, a port that has a portgroup key is accepted when that
               // key is not among the VM's NetworkKeys, and a port without one is accepted only
               // when it also has no port key.
               returnValue = !string.IsNullOrEmpty(devBacking.Port.PortgroupKey) ? !vmInfo.NetworkKeys.Contains(devBacking.Port.PortgroupKey) : string.IsNullOrEmpty(devBacking.Port.PortKey);
            }
         }
         else if (ethernetCard.Backing is Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo
             && isSourceDatacenter)
         {
            returnValue = true;
         }
         else
         {
            VpxDebug.Assert(false, "Invalid device backing");
         }

         return returnValue;
      }

      // Called when retrieved network hosts asynchronously (the given network hosts).
      private void HostsRetrievedHandler(QuabeVia.MethodInvocation mi)
      {
         // Drops replies for a destination that has since been replaced, and replies for a load
         // abandoned after an error.
         if (mLoadHostsMI != mi)
         {
            return;
         }

         if (mi.Error != null)
         {
            QuabeVia.Utils.Log.Trace(mi.Error);
            NotifyAsyncCallComplete(mLoadHostsMI, mi.Error);
            return;
         }

         // A missing or non-array reply gives an empty map, so every VM then ends up not
         // destination-accessible.
         mHostsOnDestinationNetwork = GetHostNames(mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray);

         NotifyAsyncCallComplete(mLoadHostsMI, null);
      }

      /// <summary>
      /// Finishes one of the two retrievals and fires the stored callback once neither remains. An
      /// invocation that matches neither field is ignored without a callback.
      /// </summary>
      private void NotifyAsyncCallComplete(QuabeVia.MethodInvocation mi, Exception error)
      {
         if (mi == null)
         {
            VpxDebug.Assert(false, "Invalid method invocation Id.");
            return;
         }

         if (mi == mLoadVirtualMachinesMI)
         {
            mLoadVirtualMachinesMI = null;
         }
         else if (mi == mLoadHostsMI)
         {
            mLoadHostsMI = null;
         }
         else
         {
            return;
         }

         // An error abandons the whole load: clearing both fields makes the other retrieval's
         // reply be dropped by its handler's identity check.
         if (error != null)
         {
            mLoadVirtualMachinesMI = null;
            mLoadHostsMI = null;
         }

         // Example: with both retrievals started, the first reply only clears its own field; the
         // second then finds both null and completes the load with the saved id.
         if (mLoadVirtualMachinesMI == null && mLoadHostsMI == null)
         {
            var methodInvocationId = mLoadVMsAsyncId;
            mLoadVMsAsyncId = null;

            // On failure MergeResuls is skipped, so DestinationAccessible keeps whatever values it
            // held before.
            if (error == null)
            {
               MergeResuls();
            }

            if (mVirtualMachinesLoadedCallback != null)
            {
               mVirtualMachinesLoadedCallback(methodInvocationId, error);
            }
         }
      }

      /// <summary>
      /// Example: a VM on host H with destination hosts {H, J} becomes accessible; a VM with no
      /// host, or any VM while the hosts map is null, does not.
      /// </summary>
      private void MergeResuls()
      {
         foreach (var vmInfo in mVMsList)
         {
            vmInfo.DestinationAccessible = vmInfo.Host != null
                && mHostsOnDestinationNetwork != null
                && mHostsOnDestinationNetwork.ContainsKey(vmInfo.Host);
         }
      }
   }

   // Class for storing data associated with a VM in a table
   public class VMSelectionInfo
   {
      public Vmomi.VirtualMachine VM;
      /// <summary>
      /// Unescaped VM name, also the sort key for the list.
      /// </summary>
      public String Name;
      public String HostName;
      public Vmomi.HostSystem Host;
      /// <summary>
      /// Raw fault-tolerance role; VMs whose role marks them as secondaries never reach the list.
      /// </summary>
      public int FTRole;
      /// <summary>
      /// Set only by MergeResuls after a successful load.
      /// </summary>
      public bool DestinationAccessible;
      /// <summary>
      /// Portgroup keys or network Ids of the VM's networks, filled only for datacenter sources,
      /// since only that filter requests the VM's networks.
      /// </summary>
      public readonly List<string> NetworkKeys = new List<string>();
      /// <summary>
      /// Ethernet cards accepted by CheckEthernetCardBacking; any VM in the provider's list has at
      /// least one.
      /// </summary>
      public readonly List<Vmomi.Vm.Device.VirtualEthernetCard> NetworkDevices = new List<Vmomi.Vm.Device.VirtualEthernetCard>();
   }
}
