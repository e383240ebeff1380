/*
 * Collects the cluster property sub-editors behind one interface. It mixes the PreLogan DRS, HA,
 * rules and DPM editors with the EVC editor imported from the ClusterProperties namespace. Unlike
 * the ClusterProperties version, it has no groups editor. Only SwapPlacement can be set; every
 * other member is read-only.
 */
namespace VpxClient.Cluster.ClusterPropertiesPreLogan.General
{
   using VpxClient.Common.ControlBinding;
   using VpxClient.Cluster.ClusterProperties.EVC;
   using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS;
   using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS;

   using DRSRules = VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules;

   internal interface IClusterEditor
   {
      IClusterDrsEditor ClusterDrsEditor { get; }
      IClusterDasEditor ClusterDasEditor { get; }
      DRSRules.IClusterRulesEditor ClusterRulesEditor { get; }
      IVmAutomationEditor VmAutomationEditor { get; }
      IVmAvailabilityEditor VmAvailabilityEditor { get; }
      ITextField ClusterName { get; }
      Vmomi.Vm.ConfigInfo.SwapPlacementType SwapPlacement { get; set; }
      IClusterEVCEditor ClusterEVCEditor { get; }
      IClusterDPMEditor ClusterDpmEditor { get; }
      IClusterDpmHostsEditor ClusterDpmHostsEditor { get; }
   }
}
