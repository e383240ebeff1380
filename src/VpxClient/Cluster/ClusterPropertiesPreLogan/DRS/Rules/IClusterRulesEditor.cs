/*
 * Declares a rules editor that builds a rule from a set of DRS machines and exposes the parent
 * cluster, existing rules and machine lookups.
 */
using System.Collections;
using Vmomi;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   internal interface IClusterRulesEditor
   {
      DrsRule AddRule(ICollection drsMachines, bool enable, string name, bool affinity);
      ClusterComputeResource ParentCluster { get; }
      ICollection DrsRulesCollection { get; }
      DrsMachine GetDrsMachine(VirtualMachine virtualMachine);
      ICollection GetDrsMachinesCollection();
   }
}
