/*
 * Finds the IP pool a network uses by name. The network summary supplies the pool name, and a null
 * name returns null without any server call. Otherwise the network's datacenter is resolved and
 * its pools are queried under an hourglass cursor, returning the first pool whose Name equals that
 * name. Errors are logged and give null, as does finding no match.
 */
using System;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.IpPoolConfig {
    
    public static class IpPoolUtils {

        public static Vmomi.VApp.IpPool GetIpPool(Vmomi.Network network) {
            string poolName = network.GetSummary().IpPoolName;

            if (poolName == null) {
                // network not using IP pool
                return null;
            }

            using (new HourglassCursor()) {
                try {
                    Vmomi.IpPoolManager ipPoolManager = 
                        network.Service.ServiceInstanceContent.IpPoolManager;

                    Vmomi.Datacenter datacenter =
                        network.Service.Inventory.DatacenterFor[network];

                    Vmomi.VApp.IpPoolArray pools =
                        ipPoolManager.QueryIpPools(datacenter);

                    foreach (Vmomi.VApp.IpPool pool in pools) {
                        if (pool.Name == poolName) {
                            return pool;
                        }
                    }
                }
                catch (Exception e) {
                    QuabeVia.Utils.Log.Trace(
                        "Error getting network IP pool.", e);
                }
            }

            return null;
        }
    }
}
