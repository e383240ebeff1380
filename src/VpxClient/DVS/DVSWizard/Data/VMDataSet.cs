/*
 * Loads, for a list of hosts, the virtual machines on them and the properties the DVS wizard
 * needs, and answers lookups per host and per VM. CreateVMFilters resets state and sends one
 * asynchronous RetrieveContents call covering every host. OnVMDataRetrieved accepts only the reply
 * to the latest call, fills mHostToVMsMap and mVMMap through ProcessObjectContents, and then
 * notifies the mediator. LoadDetails may send a per-VM config-option query, which waits in
 * mPendingVMDetailsMI until its callback runs. Every path ends in the mediator's DetailsLoaded,
 * either from that callback or synchronously. Service and DvsWizardMediator must be set before
 * loading starts.
 */
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClientCommon.Util;
using MetaVmomi = VmomiSupport.MetaTypes.Vmomi;

using VpxClient.DVS.DVSWizard.Engine;

namespace VpxClient.DVS.DVSWizard.Data
{
   /// <summary>
   /// This class is the originator of the data. Holds VMs in the datacenter of the DvS.
   /// </summary>
   internal class VMDataSet : IDvsWizardColleague
   {

      #region Data members

      /// <summary>
      /// A request in-transit. When the mi instance comes back from the client, that's an indication
      /// to move forward with the wizard. Else we wait.
      /// </summary>
      private MethodInvocation mPendingVMMI = null;
      
      /// <summary>
      /// Config-option queries still in flight, keyed by their invocation. Each value is a
      /// two-element array {VMItemInfo, adapter}, so the callback can tell which VM and adapter a
      /// reply belongs to. An entry is removed when its reply arrives or when CreateVMFilters
      /// clears the map; a reply without an entry is ignored.
      /// </summary>
      private readonly Dictionary<MethodInvocation, object[]> mPendingVMDetailsMI;

      /// <summary>
      /// Host filter. If this attribute is not-null, the other attributes in the
      /// class should be wrt the Host filter.
      /// </summary>
      private List<HostItemInfo> mHostsFilter;
      /// <summary>
      /// Remembers the set of VMs per host. The values are displayed in the later the steps of the wizard.
      /// Not appropriate the keep this info of all the hosts in memory.
      /// </summary>
      private readonly Dictionary<Vmomi.HostSystem, List<Vmomi.VirtualMachine>> mHostToVMsMap;
      /// <summary>
      /// Remembers state of all the Vms. Values of this map are used to initialize HostItemInfo's map.
      /// </summary>
      private readonly Dictionary<Vmomi.VirtualMachine, VMItemInfo> mVMMap;
      #endregion Data members

      #region Attributes

      /// <summary>
      /// Receives the VMsRetrieved and DetailsLoaded notifications. Both callbacks call it without
      /// a null check, so it must be set before any reply arrives.
      /// </summary>
      public IDvsWizardMediator DvsWizardMediator { get; set; }
      /// <summary>
      /// Service to retrieve VM's object references and other state information.
      /// </summary>
      public Service Service { get; set; }

      #endregion Attributes

      public VMDataSet()
      {
         mHostToVMsMap = new Dictionary<Vmomi.HostSystem, List<Vmomi.VirtualMachine>>();
         mVMMap = new Dictionary<Vmomi.VirtualMachine, VMItemInfo>();
         mPendingVMDetailsMI = new Dictionary<MethodInvocation, object[]>();
      }

      #region VM filtering - host and vm privs

      /// <summary>
      /// Return a collection of VMItemInfo for the Host.
      /// </summary>
      /// <remarks>
      /// Accounts for missing host key in the dict!
      /// </remarks>
      public List<VMItemInfo> GetVMsForHost(Vmomi.HostSystem host)
      {
         // A host missing from mHostToVMsMap yields an empty list, never null. A VM missing from
         // mVMMap is skipped rather than returned as null.
         List<VMItemInfo> vmInfos = new List<VMItemInfo>();
         List<Vmomi.VirtualMachine> hostVMs = null;
         if (mHostToVMsMap.TryGetValue(host, out hostVMs))
         {
            foreach (Vmomi.VirtualMachine vm in hostVMs)
            {
               VMItemInfo vmItemInfo;
               if (mVMMap.TryGetValue(vm, out vmItemInfo))
               {
                  vmInfos.Add(vmItemInfo);
               }
            }
         }
         vmInfos.Sort(CompareVms);
         return vmInfos;
      }

      /// <summary>
      /// Uses culture-sensitive string.Compare on Name. ProcessObjectContents stores only VMs with
      /// a non-empty name, so names here are never null.
      /// </summary>
      private static int CompareVms(VMItemInfo left, VMItemInfo right)
      {
         return (string.Compare(left.Name, right.Name));
      }

      /// <summary>
      /// Returns null for a VM never stored, such as a template or one whose name came back empty.
      /// </summary>
      public VMItemInfo GetVMItemInfo(Vmomi.VirtualMachine vm)
      {
         VMItemInfo vmItemInfo = null;
         mVMMap.TryGetValue(vm, out vmItemInfo);
         return vmItemInfo;
      }


      #endregion VM filtering - host and vm privs

      #region VM loading

      /// <summary>
      /// Create vmfilters for all the hosts.
      /// </summary>
      /// <param name="hosts"></param>
      public void CreateVMFilters(List<HostItemInfo> hosts)
      {
         // Clearing mPendingVMMI first makes OnVMDataRetrieved drop any reply to an earlier call
         // still in flight. mVMMap is not cleared here, so entries from earlier loads stay and are
         // overwritten when a VM is seen again.
         mPendingVMMI = null;
         mHostToVMsMap.Clear();
         mPendingVMDetailsMI.Clear();
         mHostsFilter = hosts;

         // With a null host list no request is sent and VMsRetrieved is never called.
         if (hosts != null)
         {
            Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();

            foreach (HostItemInfo hostInfo in hosts)
            {
               filterSpecArray.Append(CreateVMFilterSpec(hostInfo.Host));
            }

            // One request covers all hosts. The returned invocation is remembered so that only
            // this reply is processed.
            mPendingVMMI = Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray,
               new MethodInvocationReturnHandler(OnVMDataRetrieved));
         }
      }

      /// <summary>
      /// A query is sent only when three things hold: the VM has an EnvironmentBrowser, its
      /// ConfigOption is not yet cached, and a VirtualPCNet32 adapter is involved. With a non-null
      /// adapter, that adapter itself must be a VirtualPCNet32; with a null adapter, any of the
      /// VM's adapters may be. Otherwise DetailsLoaded fires at once with a null invocation and
      /// this returns null. Example: a VM whose only adapter is not a PCNet32, with adapter null,
      /// gives DetailsLoaded(null, vmInfo, null) and a null return.
      /// </summary>
      public MethodInvocation LoadDetails(VMItemInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard adapter)
      {
         bool canQueryConfigOption = false;
         // now check for switchable Virtual Ethernet Cards only.
         if (vmInfo != null && vmInfo.EnvironmentBrowser != null && vmInfo.ConfigOption == null)
         {
            if (adapter != null)
            {
               //Becomes true for PCNet32.
               if (adapter is Vmomi.Vm.Device.VirtualPCNet32)
               {
                  canQueryConfigOption = true;
               }
            }
            else if (vmInfo.EthernetAdapters != null)
            {
               foreach (Vmomi.Vm.Device.VirtualEthernetCard ethernetAdapter in vmInfo.EthernetAdapters)
               {
                    if (ethernetAdapter is Vmomi.Vm.Device.VirtualPCNet32)
                    {
                        canQueryConfigOption = true; 
                        break;
                    }
                }
            }
         }

         MethodInvocation mi = null;
         if (canQueryConfigOption)
         {
            mi = vmInfo.EnvironmentBrowser.QueryConfigOption(null, null,
               new MethodInvocationReturnHandler(VmConfigOptionsLoaded));
            // Stores the context that VmConfigOptionsLoaded needs to find the VM and adapter
            // again.
            mPendingVMDetailsMI.Add(mi, new object[] { vmInfo, adapter });
         }
         else
         {
            // if switchable card is not found, then simulate the callback.
            VmConfigOptionsLoaded(null, vmInfo, adapter);
         }
         return mi;
      }

      /// <summary>
      /// Callback for QueryConfigOption, for invocations registered in mPendingVMDetailsMI. On
      /// error it only logs, leaving ConfigOption null so that a later LoadDetails queries again.
      /// In both cases it goes on to notify the mediator.
      /// </summary>
      private void VmConfigOptionsLoaded(MethodInvocation mi)
      {
         object[] vmDetails;
         if (mPendingVMDetailsMI.TryGetValue(mi, out vmDetails))
         {
               mPendingVMDetailsMI.Remove(mi);
            VpxDebug.Assert(vmDetails.Length == 2);

            VMItemInfo vmInfo = vmDetails[0] as VMItemInfo;
            Vmomi.Vm.Device.VirtualEthernetCard adapter = vmDetails[1] as Vmomi.Vm.Device.VirtualEthernetCard;

            if (mi.Error != null)
            {
               Log.Trace(mi.Error);
            }
            else if (vmInfo != null)
            {
               vmInfo.ConfigOption = mi.ReturnValue as Vmomi.Vm.ConfigOption;
            }

            VmConfigOptionsLoaded(mi, vmInfo, adapter);
         }
      }

      /// <summary>
      /// Single route to the mediator for both the real callback and the simulated one.
      /// </summary>
      private void VmConfigOptionsLoaded(MethodInvocation mi, VMItemInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard adapter)
      {
            DvsWizardMediator.DetailsLoaded(mi, vmInfo, adapter);
      }

      /// <summary>
      /// Create Property filter spec to fetch VM info for a Host.
      /// </summary>
      /// <param name="host"></param>
      private Vmomi.Core.PropertyCollector.FilterSpec CreateVMFilterSpec(Vmomi.HostSystem host)
      {
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = host;

         Vmomi.Core.PropertyCollector.TraversalSpec attribConstraint = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         attribConstraint.Type = typeof(Vmomi.HostSystem);
         attribConstraint.Path = MetaVmomi.HostSystem.PropertyPath.Vm;
         objectSpec.SelectSet.Append(attribConstraint);                  // Vm property of host node.
         filterSpec.ObjectSet.Append(objectSpec);

         //Properties of the VM nodes
         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(
             MetaVmomi.HostSystem.PropertyPath.Vm,
            MetaVmomi.VirtualMachine.PropertyPath.Name,
            MetaVmomi.VirtualMachine.PropertyPath.EnvironmentBrowser,
            MetaVmomi.VirtualMachine.PropertyPath.EffectiveRole,
            MetaVmomi.VirtualMachine.PropertyPath.Config.ChangeVersion,
            MetaVmomi.VirtualMachine.PropertyPath.Config.Hardware.Device,
            MetaVmomi.VirtualMachine.PropertyPath.Config.Template,
            MetaVmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role
            );
         return filterSpec;
      }

      /// <summary>
      /// A reply whose invocation is not mPendingVMMI has been superseded or reset, so it is
      /// dropped without notifying the mediator. On error the host map stays as CreateVMFilters
      /// cleared it, and VMsRetrieved still fires with the host list.
      /// </summary>
      private void OnVMDataRetrieved(MethodInvocation mi)
      {
         //Ignore stale requests
         if (mPendingVMMI != mi)
            return;

         if (mi.Error != null)
         {
            Log.Trace(mi.Error);
         }
         else
         {
            ProcessObjectContents(mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray);
         }
         mPendingVMMI = null;
         DvsWizardMediator.VMsRetrieved(mHostsFilter);
      }

      /// <summary>
      /// Shunt info into containers. Hosts are filtered when they go up to service.
      /// </summary>
      /// <param name="ocArr"></param>
      private void ProcessObjectContents(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
      {
         // In case the dialog was closed during the collection of VM info
         if (Service == null)
            return;

         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr)
         {
            Vmomi.HostSystem hostSystem = null;
            List<Vmomi.VirtualMachine> vms = new List<Vmomi.VirtualMachine>();
            VMItemInfo vmItemInfo = new VMItemInfo();
            bool isTemplate = false;
            if (oc.Obj is Vmomi.HostSystem)
            {
               hostSystem = (Vmomi.HostSystem)oc.Obj;
            }
            else if (oc.Obj is Vmomi.VirtualMachine)
            {
               vmItemInfo.VM = (Vmomi.VirtualMachine)oc.Obj;
            }

            // Properties with a null value are skipped, so a VM reporting no devices keeps an
            // empty adapter list.
            foreach (Vmomi.DynamicProperty prop in oc.PropSet)
            {
               if (prop.Val != null)
               {
                  if (prop.Name == MetaVmomi.HostSystem.PropertyPath.Vm)
                  {
                     Vmomi.VirtualMachineArray vmArr = prop.Val as Vmomi.VirtualMachineArray;
                     foreach (Vmomi.VirtualMachine vm in vmArr)
                     {
                        vms.Add(vm);    // set this value at the end when we know the host
                     }
                     continue;
                  }

                  if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
                  {
                     Vmomi.Vm.Device.VirtualDeviceArray vdArr = prop.Val as Vmomi.Vm.Device.VirtualDeviceArray;
                     foreach (Vmomi.Vm.Device.VirtualDevice vd in vdArr)
                     {
                        if (vd is Vmomi.Vm.Device.VirtualEthernetCard)
                        {
                           // Only ethernet cards are kept from the device list; every other device
                           // type is ignored.
                           vmItemInfo.EthernetAdapters.Add((Vmomi.Vm.Device.VirtualEthernetCard)vd);
                        }
                     }
                     continue;
                  }

                  if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.Name)
                  {
                     vmItemInfo.Name = Helper.UnescapeSpecialCharacters(prop.Val as string);
                  }
                  else if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.Config.ChangeVersion)
                  {
                     vmItemInfo.ChangeVersion = prop.Val as string;
                  }
                  else if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.EnvironmentBrowser)
                  {
                     vmItemInfo.EnvironmentBrowser = prop.Val as Vmomi.EnvironmentBrowser;
                  }
                  else if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.EffectiveRole)
                  {
                     vmItemInfo.EffectiveRole = prop.Val as IntArray;
                  }
                  else if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role)
                  {
                     vmItemInfo.FtRole = System.Convert.ToInt32(prop.Val);
                  }
                  else if (prop.Name == MetaVmomi.VirtualMachine.PropertyPath.Config.Template)
                  {
                     // Remembered in a local so that templates are kept out of mVMMap below.
                     isTemplate = (bool)prop.Val;
                  }
               }
            }

            if (hostSystem != null)
            {
               mHostToVMsMap[hostSystem] = vms;
            }
            // Populate mVMMap here
            if (vmItemInfo.VM != null && !string.IsNullOrEmpty(vmItemInfo.Name) && !isTemplate)
            {
               mVMMap[vmItemInfo.VM] = vmItemInfo;
            }
         }


         foreach (KeyValuePair<Vmomi.HostSystem, List<Vmomi.VirtualMachine>> kvpair in mHostToVMsMap)
         {
            // The index advances only when an item is kept, because RemoveAt shifts the later
            // items down one place.
            for (int i = 0; i < kvpair.Value.Count; )
            {
               VMItemInfo vmItemInfo2;

               if (mVMMap.TryGetValue(kvpair.Value[i], out vmItemInfo2))
               {
                  vmItemInfo2.Host = kvpair.Key;
                  ++i;
               }
               else
                  kvpair.Value.RemoveAt(i);
            }
         }
      }
      #endregion VM loading
   }
}
