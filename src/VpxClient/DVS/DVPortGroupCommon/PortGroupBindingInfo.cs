/*
 * Holds the fetched properties of one port group, as parsed from the property collector result,
 * and answers whether its effective role grants the port group Modify privilege on that port
 * group.
 */
using VpxClientCommon.Util;
using Vmomi.Dvs;
namespace VpxClient.DVS.DVPortGroupCommon
{
    public class PortGroupBindingInfo
    {
        public Vmomi.Dvs.DistributedVirtualPortgroup PortGroup;
        public string PortgroupKey = string.Empty;
        public string Name = string.Empty;
        public QuabeVia.IntArray EffectiveRole;
        public string ConfigVersion = string.Empty;
        public EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy PortGroupPolicy;
        public Vmomi.StringPolicy NetworkResourcePoolKey;
        public bool Modified;

        public  bool HasEditPortgroupPrivilege
        {
            get
            {
                return (Util.CheckPrivilegeOnEntity(PortGroup, EffectiveRole, VmomiSupport.PrivilegeIds.DVPortgroup.Modify));
            }
        }
    }
}
