/*
 * Describes one host virtual NIC: its host, the NIC and its device name, the switch it sits on,
 * and its portgroup. The portgroup is given either as a name or as a distributed portgroup key
 * plus switch UUID.
 */
using Vmomi;
using VpxClient.HostConfig.EthernetVSwitches;

namespace VpxClient.DVS.DVSWizard.Data
{
   public class VnicInfo
   {
      /// <summary>
      /// Type reads None until a caller sets it.
      /// </summary>
      private VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType mType = VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType.None;

      public object Switch { get; set; }
      public HostSystem Host { get; set; }
      public Vmomi.Host.VirtualNic VNic { get; set; }
      public VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType Type { get { return mType; } set { mType = value; } }
      public string VnicName { get; set; }
      public string Portgroup { get; set; }
      public string DVPortgroupKey { get; set; }
      public string SwitchUuid { get; set; }
   }
}
