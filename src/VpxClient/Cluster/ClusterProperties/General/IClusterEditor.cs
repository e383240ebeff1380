/*
 * Gathers every cluster property sub-editor behind one interface. Pages can reach the DRS, HA,
 * rules, groups, VM automation and availability, EVC and power management editors from one object.
 * The same object also gives the cluster name field and the swap placement setting. SwapPlacement
 * is the only member here that can be set; the rest are read-only.
 */
namespace VpxClient.Cluster.ClusterProperties.General
{
   using VpxClient.Common.ControlBinding;
   using VpxClient.Cluster.ClusterProperties.DAS;
   using VpxClient.Cluster.ClusterProperties.DRS.Groups;
   using VpxClient.Cluster.ClusterProperties.EVC;
   using VpxClient.Cluster.ClusterProperties.DRS;

   using DRSRules = VpxClient.Cluster.ClusterProperties.DRS.Rules;
      
   interface IClusterEditor
   {
      IClusterDrsEditor ClusterDrsEditor { get; }
      IClusterDasEditor ClusterDasEditor { get; }
      DRSRules.IClusterRulesEditor ClusterRulesEditor { get; }
      IClusterGroupsEditor ClusterGroupsEditor { get; }
      IVmAutomationEditor VmAutomationEditor { get; }
      IVmAvailabilityEditor VmAvailabilityEditor { get; }
      ITextField ClusterName { get; }
      Vmomi.Vm.ConfigInfo.SwapPlacementType SwapPlacement { get; set; }
      IClusterEVCEditor ClusterEVCEditor { get; }
      IClusterDPMEditor ClusterDpmEditor { get; }
      IClusterDpmHostsEditor ClusterDpmHostsEditor { get; }
   }
}
