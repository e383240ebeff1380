using System;
using System.Collections.Generic;
using System.Text;
using QuabeVia.Utils;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient
{
   /// <summary>
   /// Moves the network adapters of many VMs to another network at once: one reconfiguration of
   /// each VM, editing the backing of its adapters. The errors of all VMs are gathered and handed
   /// to OnMassReconfigureCompleted once every reconfiguration has ended.
   /// </summary>
   public class ReconfigureVmNetworking
   {
      public delegate void MassReconfigureCompletedHandler(StringBuilder errors);

      /// <summary>
      /// Raised once all reconfigurations have ended, with the errors (empty when none).
      /// </summary>
      public event MassReconfigureCompletedHandler OnMassReconfigureCompleted;

      private readonly object mLock = new object();
      private readonly StringBuilder mErrors = new StringBuilder();
      private int mPending;
      private bool mShowErrors;

      /// <summary>
      /// Moves the adapters of each VM that are on sourceNetwork (all its adapters when
      /// sourceNetwork is null) to destNetwork. showErrors: the errors are shown here when all has
      /// ended (otherwise only handed to OnMassReconfigureCompleted).
      /// </summary>
      public void MassReconfigureVmNetworking(Vmomi.VirtualMachineArray vms, bool showErrors,
                                              Vmomi.Network sourceNetwork, Vmomi.Network destNetwork)
      {
         List<KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>> specs =
            new List<KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>>();
         if (vms != null && destNetwork != null)
         {
            string portgroupKey = null;
            string dvsUuid = null;
            try
            {
               GetPortgroupConnection(destNetwork, out portgroupKey, out dvsUuid);
               foreach (Vmomi.VirtualMachine vm in vms)
               {
                  Vmomi.Vm.ConfigInfo config = vm.GetConfig();
                  if (config == null || config.Hardware == null || config.Hardware.Device == null)
                  {
                     continue;
                  }
                  Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
                  spec.ChangeVersion = config.ChangeVersion;
                  foreach (Vmomi.Vm.Device.VirtualDevice device in config.Hardware.Device)
                  {
                     if (device is Vmomi.Vm.Device.VirtualEthernetCard &&
                         (sourceNetwork == null || IsOnNetwork(device, sourceNetwork)))
                     {
                        AddDeviceChange(spec, device, destNetwork, portgroupKey, dvsUuid);
                     }
                  }
                  if (spec.DeviceChange.Count > 0)
                  {
                     specs.Add(new KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>(vm, spec));
                  }
               }
            }
            catch (Exception e)
            {
               AddError(null, e.Message);
            }
         }
         Reconfigure(specs, showErrors);
      }

      /// <summary>
      /// Moves each given adapter to destNetwork (a distributed port group: portgroupKey of the
      /// switch dvsUuid), one reconfiguration per VM. Errors are shown here when all has ended.
      /// </summary>
      public void MassReconfigureVmNetworking(IList<ReconfigureVMDeviceData> devices, Vmomi.Network destNetwork,
                                              string portgroupKey, string dvsUuid)
      {
         List<KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>> specs =
            new List<KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>>();
         Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec> specOfVm = new Dictionary<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>();
         if (devices != null && destNetwork != null)
         {
            foreach (ReconfigureVMDeviceData data in devices)
            {
               if (data == null || data.VM == null || data.Device == null)
               {
                  continue;
               }
               Vmomi.Vm.ConfigSpec spec;
               if (!specOfVm.TryGetValue(data.VM, out spec))
               {
                  spec = Vmomi.Vm.ConfigSpec.NewInstance();
                  spec.ChangeVersion = data.ChangeVersion;
                  specOfVm.Add(data.VM, spec);
                  specs.Add(new KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>(data.VM, spec));
               }
               AddDeviceChange(spec, data.Device, destNetwork, portgroupKey, dvsUuid);
            }
         }
         Reconfigure(specs, true);
      }

      /// <summary>
      /// The port group key and switch uuid of a distributed port group; nulls for another network.
      /// </summary>
      private static void GetPortgroupConnection(Vmomi.Network network, out string portgroupKey, out string dvsUuid)
      {
         portgroupKey = null;
         dvsUuid = null;
         Vmomi.Dvs.DistributedVirtualPortgroup portgroup = network as Vmomi.Dvs.DistributedVirtualPortgroup;
         if (portgroup != null)
         {
            Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo config = portgroup.GetConfig();
            portgroupKey = config.Key;
            if (config.DistributedVirtualSwitch != null)
            {
               dvsUuid = config.DistributedVirtualSwitch.GetUuid();
            }
         }
      }

      /// <summary>
      /// Whether the adapter's backing is the given network (by the port group key for a
      /// distributed port group, else by the network or its name).
      /// </summary>
      private static bool IsOnNetwork(Vmomi.Vm.Device.VirtualDevice device, Vmomi.Network network)
      {
         Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo dvBacking =
            device.Backing as Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;
         if (dvBacking != null)
         {
            Vmomi.Dvs.DistributedVirtualPortgroup portgroup = network as Vmomi.Dvs.DistributedVirtualPortgroup;
            return portgroup != null && dvBacking.Port != null && dvBacking.Port.PortgroupKey == portgroup.GetKey();
         }
         Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo backing =
            device.Backing as Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo;
         if (backing != null)
         {
            if (backing.Network != null)
            {
               return backing.Network.Suid == network.Suid;
            }
            return backing.DeviceName == network.GetName();
         }
         return false;
      }

      /// <summary>
      /// Adds to spec the edit of device with a backing on destNetwork.
      /// </summary>
      private static void AddDeviceChange(Vmomi.Vm.ConfigSpec spec, Vmomi.Vm.Device.VirtualDevice device,
                                          Vmomi.Network destNetwork, string portgroupKey, string dvsUuid)
      {
         Vmomi.Vm.Device.VirtualDeviceSpec change = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         change.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
         change.Device = device;
         if (destNetwork is Vmomi.Dvs.DistributedVirtualPortgroup)
         {
            Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo dvBacking =
               Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo.NewInstance();
            dvBacking.Port = Vmomi.Dvs.PortConnection.NewInstance();
            dvBacking.Port.PortgroupKey = portgroupKey;
            dvBacking.Port.SwitchUuid = dvsUuid;
            device.Backing = dvBacking;
         }
         else
         {
            Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo backing =
               Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo.NewInstance();
            backing.DeviceName = destNetwork.GetName();
            backing.Network = destNetwork;
            device.Backing = backing;
         }
         spec.DeviceChange.Append(change);
      }

      /// <summary>
      /// Starts the reconfiguration of each VM; the last one to end finishes.
      /// </summary>
      private void Reconfigure(List<KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec>> specs, bool showErrors)
      {
         mShowErrors = showErrors;
         // One count held while the tasks are being started, so none can finish the whole early.
         mPending = 1;
         foreach (KeyValuePair<Vmomi.VirtualMachine, Vmomi.Vm.ConfigSpec> pair in specs)
         {
            Vmomi.VirtualMachine vm = pair.Key;
            try
            {
               Vmomi.Task task = vm.Reconfigure(pair.Value);
               lock (mLock)
               {
                  mPending++;
               }
               TaskMonitor.Watch(task, delegate(TaskMonitor tm)
               {
                  if (tm.TaskInfo != null && tm.TaskInfo.State_ == Vmomi.TaskInfo.State.error && tm.TaskInfo.Error != null)
                  {
                     AddError(vm, tm.TaskInfo.Error.Message);
                  }
                  TaskEnded();
               }, TaskMonitor.Options.Silent);
            }
            catch (Exception e)
            {
               AddError(vm, e.Message);
            }
         }
         TaskEnded();
      }

      private void AddError(Vmomi.VirtualMachine vm, string message)
      {
         string name = null;
         if (vm != null)
         {
            try
            {
               name = vm.GetName();
            }
            catch (Exception e)
            {
               Log.Trace(e);
            }
         }
         lock (mLock)
         {
            if (name != null)
            {
               mErrors.Append(name).Append(": ");
            }
            mErrors.AppendLine(message);
         }
      }

      private void TaskEnded()
      {
         lock (mLock)
         {
            mPending--;
            if (mPending > 0)
            {
               return;
            }
         }
         if (mShowErrors && mErrors.Length > 0)
         {
            Dialogs.ShowError(mErrors.ToString());
         }
         MassReconfigureCompletedHandler completed = OnMassReconfigureCompleted;
         if (completed != null)
         {
            completed(mErrors);
         }
      }
   }
}
