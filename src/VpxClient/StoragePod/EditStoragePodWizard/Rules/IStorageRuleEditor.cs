/*
 * Storage pod rule editor. AddRule builds a StorageRule from VMs, an enabled flag, a name and a
 * PodRuleType. The editor also lists rules, disks and VMs mapped to strings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VmomiSupport;
using Vim = Vmomi;

#endregion

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
   public interface IStorageRuleEditor
   {
      StorageRule AddRule(List<Vmomi.VirtualMachine> vms, bool enable, string ruleName, PodRuleType ruleType);
      Vmomi.StoragePod ParentPod { get; }
      ICollection<StorageRule> StorageRulesCollection { get; }
      Dictionary<Vmomi.Vm.Device.VirtualDiskId, string> GetVirtualDisksCollection();
      Dictionary<Vmomi.VirtualMachine, string> GetVirtualMachinesCollection();
   }

   /// <summary>
   /// Type constants for different types of storage rules.
   /// </summary>
   public enum PodRuleType
   {
      /// <summary>
      /// Numbering starts at 1, so 0 is not a named rule type, and the same holds for ViewType.
      /// </summary>
      IntraVMAffinity= 1,
      IntraVMAntiAffinity,
      InterVMAntiAffinity,
   }

   public enum ViewType { 
      Pod=1,
      VM
   }
}
