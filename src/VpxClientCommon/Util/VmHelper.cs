using System;
using QuabeVia;
using VmomiSupport;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Fault tolerance of virtual machines: a fault-tolerant machine has a role, 1 for the primary
   /// and above for a secondary; the primary's configuration names the instances of the pair
   /// (its own first), each machine's configuration its own instance.
   /// </summary>
   public class VmHelper
   {
      private const int PRIMARY_ROLE = 1;

      private static int? RoleOf(Vmomi.VirtualMachine vm)
      {
         if (vm == null || vm.Service == null || vm.Service.Inventory == null)
         {
            return null;
         }
         VirtualMachineNode node = vm.Service.Inventory.GetNode(vm) as VirtualMachineNode;
         if (node == null || node.FaultToleranceInfo == null)
         {
            return null;
         }
         return node.FaultToleranceInfo.Role;
      }

      public static bool IsFtVm(int role)
      {
         return role >= PRIMARY_ROLE;
      }

      public static bool IsPrimaryVm(int role)
      {
         return role == PRIMARY_ROLE;
      }

      public static bool IsSecondaryVm(int role)
      {
         return role > PRIMARY_ROLE;
      }

      public static bool IsFtVm(Vmomi.VirtualMachine vm)
      {
         int? role = RoleOf(vm);
         return role.HasValue && IsFtVm(role.Value);
      }

      public static bool IsPrimaryVm(Vmomi.VirtualMachine vm)
      {
         int? role = RoleOf(vm);
         return role.HasValue && IsPrimaryVm(role.Value);
      }

      public static bool IsSecondaryVm(Vmomi.VirtualMachine vm)
      {
         int? role = RoleOf(vm);
         return role.HasValue && IsSecondaryVm(role.Value);
      }

      /// <summary>
      /// Whether the machine's fault tolerance is in state.
      /// </summary>
      public static bool IsVmInFtState(Vmomi.VirtualMachine vm, Vmomi.VirtualMachine.FaultToleranceState state)
      {
         Vmomi.Vm.RuntimeInfo runtime = vm.GetRuntime();
         return runtime != null && runtime.FaultToleranceState == state;
      }

      /// <summary>
      /// Whether one of the machines is a primary (checkPrimary) or a fault-tolerant one
      /// (checkAnyFt).
      /// </summary>
      public static bool CheckForFtEnabledMachine(Vmomi.VirtualMachineArray vms, bool checkPrimary, bool checkAnyFt)
      {
         if (vms == null)
         {
            return false;
         }
         foreach (Vmomi.VirtualMachine vm in vms)
         {
            if ((checkPrimary && IsPrimaryVm(vm)) || (checkAnyFt && IsFtVm(vm)))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Whether a primary of the machines has its fault tolerance in another state than state.
      /// </summary>
      public static bool CheckForPrimaryMachineInDifferentState(Vmomi.VirtualMachineArray vms,
                                                                Vmomi.VirtualMachine.FaultToleranceState state)
      {
         if (vms == null)
         {
            return false;
         }
         foreach (Vmomi.VirtualMachine vm in vms)
         {
            if (IsPrimaryVm(vm) && !IsVmInFtState(vm, state))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Whether the machine's disks suit fault tolerance: each one fully allocated and zeroed
      /// (not thin).
      /// </summary>
      public static bool CheckIfVmIsFtCompliant(Vmomi.VirtualMachine vm)
      {
         Vmomi.Vm.ConfigInfo config = vm.GetConfig();
         if (config == null || config.Hardware == null || config.Hardware.Device == null)
         {
            return true;
         }
         foreach (Vmomi.Vm.Device.VirtualDevice device in config.Hardware.Device)
         {
            Vmomi.Vm.Device.VirtualDisk disk = device as Vmomi.Vm.Device.VirtualDisk;
            if (disk == null)
            {
               continue;
            }
            Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo backing = disk.Backing as Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo;
            if (backing != null && (backing.ThinProvisioned == true || backing.EagerlyScrub != true))
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Whether the fault tells of several fault tolerance issues.
      /// </summary>
      public static bool IsFtMutiFault(Exception fault)
      {
         return fault is Vmomi.Fault.VmFaultToleranceIssue;
      }

      /// <summary>
      /// The secondary of a primary, or null.
      /// </summary>
      public static Vmomi.VirtualMachine GetSecondaryVm(Vmomi.VirtualMachine primary)
      {
         if (!IsPrimaryVm(primary))
         {
            return null;
         }
         Vmomi.Vm.ConfigInfo config = primary.GetConfig();
         StringArray uuids = config != null && config.FtInfo != null ? config.FtInfo.InstanceUuids : null;
         if (uuids == null)
         {
            return null;
         }
         foreach (Vmomi.VirtualMachine vm in primary.Service.Inventory.Topology.AllDescendentsOfType<Vmomi.VirtualMachine>(
                     primary.Service.Inventory.RootFolder))
         {
            if (vm != primary && IsSecondaryVm(vm))
            {
               Vmomi.Vm.ConfigInfo vmConfig = vm.GetConfig();
               if (vmConfig != null && vmConfig.InstanceUuid != null && uuids.Contains(vmConfig.InstanceUuid))
               {
                  return vm;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// The primary of a secondary; any other machine is its own.
      /// </summary>
      public static Vmomi.VirtualMachine GetPrimaryVm(Vmomi.VirtualMachine vm)
      {
         if (!IsSecondaryVm(vm))
         {
            return vm;
         }
         foreach (Vmomi.VirtualMachine candidate in vm.Service.Inventory.Topology.AllDescendentsOfType<Vmomi.VirtualMachine>(
                     vm.Service.Inventory.RootFolder))
         {
            if (IsPrimaryVm(candidate) && GetSecondaryVm(candidate) == vm)
            {
               return candidate;
            }
         }
         return vm;
      }
   }
}
