/*
 * Edits per-VM settings with each VM addressed by an integer row index: for every index it reads
 * the machine, its name and host, and gets or sets restart priority, isolation response and VM
 * monitoring settings. It also exposes the VM name map, the DAS config infos and the fault
 * tolerance editor, and lists the snapshots of a given VM.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;

using QuabeVia;
using Vmomi;
using Vmomi.Cluster;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   interface IVmAvailabilityEditor
   {
      //these methods are for automation
      int Count
      {
         get;
      }

      Dictionary<VirtualMachine, string> VirtualMachines
      {
         get;
         set;
      }

      DasVmConfigInfoArray DasVmConfigInfos
      {
         get;
         set;
      }

      IVmFaultToleranceEditor FtEditor
      {
         get;
         set;
      }

      void
      Initialize();

      string
      GetMachineName(int index);

      VirtualMachine
      GetVirtualMachine(int index);

      string
      GetHostName(int index);

      //VM host restart priority functions

      string
      GetRestartPriority(int index);

      void
      SetRestartPriority(int index, string priority);

      VmMonitoringSettings
      GetVmMonitoringSettings(int index);


      void
      SetVmMonitorSettings(int index, VmMonitoringSettings settings);

      void
      SetVmMonitorSettingsMaster(int index, VmMonitoringSettings settings);

      //VM host isolation functions

      string
      GetIsolationResponse(int index);

      /// <summary>
      /// Pairs with GetIsolationResponse; the value passes as a string despite the parameter name.
      /// </summary>
      void
      SetIsolationResponse(int index, string shutdown);

      //snapshot funcitons

      StringCollection
         GetListOfSnapshots(VirtualMachine virtualMachine);


   }
}
