/*
 * Classifies VMs as primary, secondary or fault tolerant, and is initialized with an array of VMs.
 */
using System.Windows.Forms;

using QuabeVia;

using Vmomi;

using Vmomi.Cluster;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public interface IVmFaultToleranceEditor
   {
      bool IsSecondaryVm(VirtualMachine vm);
      bool IsPrimaryVm(VirtualMachine vm);
      bool IsFtVm(VirtualMachine vm);
      void Initialize(VirtualMachineArray vmArray);
   }
}
