/*
 * Declares the rules editor contract: a rule is built either from a set of DRS machines or from
 * named VM and host groups, and the editor exposes the cluster, rules, machines and groups.
 */
using Vmomi;
using VpxClient.Cluster.ClusterProperties.DAS;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   public interface IClusterRulesEditor
   {
      IVmFaultToleranceEditor FtEditor { get; set; }
      DrsRule AddRule(System.Collections.ICollection drsMachines, bool enable, string name,  bool affinity);
      DrsRule AddRule(string groupName, string hostGroup, string ftHostGroup, bool enable, bool mandatory, bool affinity, bool splitFtVms, string name);
      ClusterComputeResource ParentCluster { get;}
      System.Collections.ICollection DrsRulesCollection { get;}
      /// <summary>
      /// Reports whether the named group appears in an existing rule.
      /// </summary>
      bool GroupUsedInRule(string groupName);
      DrsMachine GetDrsMachine(VirtualMachine virtualMachine);
      System.Collections.ICollection GetDrsMachinesCollection();
      System.Collections.ICollection GetDrsGroupsCollection();
   }
}
