/*
 * Names the known container kinds: host, datastore, network, resource pools, folders, datacenter
 * and cluster.
 */
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Known container types
   /// </summary>
   internal enum ContainerType
   {
      Host,
      Datastore,
      Network,
      ResourcePool,
      AncestorResourcePool,
      HostFolder,
      VmFolder,
      Datacenter,
      Cluster
   }
}
