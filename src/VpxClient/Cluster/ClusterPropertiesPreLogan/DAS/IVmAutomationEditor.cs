/*
 * Declares the per-VM DRS automation editor: a cluster default level with a change event, and
 * options that each pair a VM and its name with a settable level.
 */
using System;
using System.Collections;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
   internal interface IVmAutomationEditor
   {
      DRS.DrsAutomation.Level ClusterVmDefaultLevel { get; }
      event EventHandler ClusterLevelChanged;
      ICollection GetAutomationOptions();
   }

   internal interface IVmAutomationOption
   {
      string VmName { get; }
      Vmomi.VirtualMachine VM { get; }
      DRS.DrsAutomation.Level DrsLevel { get; set; }
   }
}
