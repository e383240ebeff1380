/*
 * Maps a network name to its IP pool, going from name to Network to IpPool. Each pool is fetched
 * through IpPoolUtils.GetIpPool only on its first request and then cached. Unknown names or
 * networks return null.
 */
using System;
using System.Collections.Generic;
using Vmomi;
using Vmomi.VApp;
using QuabeVia;
using VpxClient.Voe.IpPoolConfig;
using VpxClient.Ovf;
using VpxClient.Common.Util;

namespace VpxClient.Voe
{
   public class IpPoolMap
   {
      private Dictionary<string, Network> mNetworkMap;
      private Dictionary<Network, IpPool> mPoolMap;

      public IpPool this[string key]
      {
         get
         {
            Network network;
            if (!mNetworkMap.TryGetValue(key, out network))
            {
               return null;
            }
            return this[network];
         }
      }

      public IpPool this[Network key]
      {
         get
         {
            IpPool ipPool;
            if (!mPoolMap.TryGetValue(key, out ipPool))
            {
               return null;
            }
            // If GetIpPool returns null, that null is stored and the fetch is tried again on the
            // next request.
            if (ipPool == null)
            {
               ipPool = IpPoolUtils.GetIpPool(key);
               mPoolMap[key] = ipPool;
            }
            return ipPool;
         }
      }

      public IpPoolMap(NetworkArray networks)
      {
         VpxDebug.Assert(networks != null);

         mNetworkMap = new Dictionary<string, Network>(networks.Count);
         mPoolMap = new Dictionary<Network, IpPool>(networks.Count);

         foreach (Network network in networks)
         {
            string name = network.Service.Inventory.GetName(network);
            mNetworkMap[name] = network;
            // Null marks a pool not yet fetched; a later network with the same name replaces the
            // earlier one in the name lookup.
            mPoolMap[network] = null;
         }
      }

      public IpPoolMap(IpPoolMap ipPoolMap, Vmomi.OvfManager.NetworkMappingArray networkMapping)
      {
         mNetworkMap = new Dictionary<string, Network>(networkMapping.Count);
         // The pool cache is shared with the source map, so pools fetched through either map are
         // visible to both; only the names come from the mapping, and Add throws on a duplicate
         // name.
         mPoolMap = ipPoolMap.mPoolMap;

         foreach (Vmomi.OvfManager.NetworkMapping networkEntry in networkMapping)
         {
            mNetworkMap.Add(networkEntry.Name, networkEntry.Network);
         }
      }
   }
}
