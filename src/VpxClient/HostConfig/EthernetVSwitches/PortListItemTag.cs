/*
 * Bundles, as public fields, the data for one port group or virtual NIC entry: its type, network
 * policy, port group, virtual NIC and virtual switch.
 */
using Vmomi;
using Vmomi.Host;

namespace VpxClient.HostConfig.EthernetVSwitches
{
	public class PortListItemTag
	{
		public Util.PortGroupType mType;
		public NetworkPolicy mPolicy;
		public PortGroup mPortGroup;
		public VirtualNic mVNic;
		public NetOffloadCapabilities mNetOffloadCaps;
		public VirtualSwitch mVSwitch;
		public string mPortGroupName;
		/// <summary>
		/// The constructor leaves mNetOffloadCaps unset.
		/// </summary>
		public PortListItemTag(Util.PortGroupType type, NetworkPolicy policy, PortGroup portGroup, VirtualNic vnic, VirtualSwitch vSwitch)
		{
			mType = type;
			mPolicy = policy;
			mPortGroup = portGroup;
			mVNic = vnic;
			mVSwitch = vSwitch;
			// Only a non-null port group supplies a name, so mPortGroupName otherwise stays null.
			if(portGroup != null)
			{
				mPortGroupName = portGroup.Spec.Name;
			}
		}
	}
}
