/*
 * Editor contract keyed by VM suid strings: the pod default automation level, a dictionary of
 * per-VM options, an update method and a PodLevelChanged event.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VmomiSupport;

#endregion

namespace VpxClient.StoragePod.EditStoragePodWizard
{
   public interface IVmAutomationEditor
   {
      event EventHandler PodLevelChanged;

      StoragePodAutomationLevel.Level PodVmDefaultLevel { get; }
      Dictionary<string /* vmSuid */, IVmAutomationOptionImpl> VmAutomationOptions { get; }

      void UpdateVmAutomationOption(string vmSuid, IVmAutomationOptionImpl vmOption);
   }

   /// <summary>
   /// Per-VM option with read-only name and VM, and settable automation level, intra-VM affinity
   /// and template flags.
   /// </summary>
   internal interface IVmAutomationOption
   {
      String VmName { get; }
      Vmomi.VirtualMachine VM { get; }
      StoragePodAutomationLevel.Level AutomationLevel { get; set; }
      bool IntraVmAffinity { get; set; }
      bool Template { get; set; }
   }
}
