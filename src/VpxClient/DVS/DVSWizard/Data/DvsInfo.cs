using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;


namespace VpxClient.DVS.DVSWizard.Data {
   /// <summary>
   /// Holds DVS related information
   /// </summary>
   public class DvsInfo {
      /// <summary>
      /// Distributed Virtual Switch
      /// </summary>
      private Vmomi.DistributedVirtualSwitch mDvs;
      /// <summary>
      /// Plain get/set over mDvs; it is the switch that the reconfigure, fetch-ports and VM update
      /// commands are issued against.
      /// </summary>
      public Vmomi.DistributedVirtualSwitch Dvs { get => mDvs; set => mDvs = value; }

      /// <summary>
      /// Product info
      /// </summary>
      private Vmomi.Dvs.ProductSpec mProductInfo;
      public Vmomi.Dvs.ProductSpec ProductInfo { get => mProductInfo; set => mProductInfo = value; }

      /// <summary>
      /// DVS config version
      /// </summary>
      private string mConfigVersion;
      public string ConfigVersion { get => mConfigVersion; set => mConfigVersion = value; }

      /// <summary>
      /// DVS uplink port policy
      /// </summary>
      private Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy mUplinkPortPolicy;
      /// <summary>
      /// Uplink naming policy of the switch; this class never checks it against UplinkPortsByHost,
      /// so callers keep the two consistent.
      /// </summary>
      public Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy UplinkPortPolicy { get => mUplinkPortPolicy; set => mUplinkPortPolicy = value; }

      /// <summary>
      /// Uplink portgroup
      /// </summary>
      private Vmomi.Dvs.DistributedVirtualPortgroupArray mUplinkPortgroup;
      public Vmomi.Dvs.DistributedVirtualPortgroupArray UplinkPortgroup { get => mUplinkPortgroup; set => mUplinkPortgroup = value; }

      /// <summary>
      /// Holds vim.Dvs.DistributedVirtualPortArray per host (uplink ports with assigned DVUplink names)
      /// </summary>
      private readonly Dictionary<Vmomi.HostSystem, Vmomi.Dvs.DistributedVirtualPortArray> mUplinkPortsByHost = new Dictionary<Vmomi.HostSystem, Vmomi.Dvs.DistributedVirtualPortArray>();
      /// <summary>
      /// Read-only reference to a mutable dictionary: callers add and remove entries in place, and
      /// each host key appears at most once.
      /// </summary>
      public Dictionary<Vmomi.HostSystem, Vmomi.Dvs.DistributedVirtualPortArray> UplinkPortsByHost => mUplinkPortsByHost;

      /// <summary>
      /// Every reference field starts null; callers fill them before commands are built from this
      /// object.
      /// </summary>
      public DvsInfo() { }
   }
}
