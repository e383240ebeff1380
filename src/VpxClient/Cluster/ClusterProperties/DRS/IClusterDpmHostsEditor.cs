using System;

using Vmomi;
using Vmomi.Cluster;

using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
   /// <summary>
   /// Model for per-host power management settings within one cluster.
   /// </summary>
   public interface IClusterDpmHostsEditor
   {
      /// <summary>
      /// Enum of hosts with Dpm.
      /// </summary>
      DPMHostInfo[] Hosts
      {
         get;
      }

      /// <summary>
      /// Get/set DpmHostConfigInfos.
      /// </summary>
      DpmHostConfigInfoArray DpmHostConfigInfos
      {
         get;
         set;
      }

      /// <summary>
      /// Get/set the containing cluster.
      /// </summary>
      ClusterComputeResource Cluster
      {
         get;
         set;
      }

      /// <summary>
      /// Enum the hosts.
      /// </summary>
      void Initialize();

      /// <summary>
      /// Get the behavior for the given host.
      /// </summary>
      /// <param name="host">The host object.</param>
      /// <returns>Name of behavior.</returns>
      DPMHostInfo.StandbyHostInfo GetStandbyInfoForHost(HostSystem host);

      /// <summary>
      /// Set the behavior for the given host.
      /// </summary>
      /// <param name="host">The host object.</param>
      void SetBehaviorForHost(DpmHostConfigInfo host);
   }
}
