/*
 * Exposes a cluster's DRS and HA settings and its host count by reading values through the base
 * class's Value<T> by property path, with ManagedObject giving the entity typed as
 * ClusterComputeResource.
 */
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A cluster: its DRS and HA configuration and its hosts.
   /// </summary>
   public class ClusterNode : ComputeResourceNode {
      internal ClusterNode(InventoryData inventory, ClusterComputeResource cluster) : base(inventory, cluster) {
      }

      public new ClusterComputeResource ManagedObject {
         get { return (ClusterComputeResource)Entity; }
      }

      public Vmomi.Cluster.DrsConfigInfo DrsConfig {
         get { return Value<Vmomi.Cluster.DrsConfigInfo>("configurationEx.drsConfig"); }
      }

      public Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return Value<Vmomi.Cluster.DasConfigInfo>("configurationEx.dasConfig"); }
      }

      /// <summary>
      /// Treats a null host list as zero hosts; for example, a cluster with no host value yields 0
      /// rather than a NullReferenceException.
      /// </summary>
      public int NumHosts {
         get {
            HostSystemArray hosts = Value<HostSystemArray>("host");
            return hosts == null ? 0 : hosts.Count;
         }
      }
   }
}
