/*
 * Holds a host virtual NIC together with its port group type in two public fields.
 */
using VpxClient.HostConfig;
using static VpxClient.HostConfig.EthernetVSwitches.Util;
using Vmomi.Host;
namespace VpxClient.HostConfig.DVS
{
	public class VNicItemInfo
	{
		public VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType Type;
		public Vmomi.Host.VirtualNic VNic;
		/// <summary>
		/// Leaves both fields at their default values until a caller assigns them.
		/// </summary>
		public VNicItemInfo()
		{
		}
	}
}
