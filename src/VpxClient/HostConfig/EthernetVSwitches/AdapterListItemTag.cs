/*
 * Holds, as public fields, the data about one physical NIC: the adapter, its status and speed
 * strings, network hints, CDP and LLDP details, and resource-pool scheduler fields.
 */
using Vmomi.Host;
using QuabeVia;

namespace VpxClient.HostConfig.EthernetVSwitches
{
	public class AdapterListItemTag
	{
		public PhysicalNic mNic;
		public string mStatus;
		public string mConfiguredSpeed;
		public string mActualSpeed;
		public PhysicalNic.NetworkHintArray mNetworkHints;
		public PhysicalNic.CdpInfo mCdpInfo;
		public PhysicalNic.LldpInfo mLldpInfo;
		public System.Nullable<bool> ResourcePoolSchedulerAllowed;
                 public StringArray ResourcePoolSchedulerDisallowedReason_;
	}
}
