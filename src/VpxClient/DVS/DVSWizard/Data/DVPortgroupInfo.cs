using QuabeVia;
using QuabeVia.Utils;


namespace VpxClient.DVS.DVSWizard.Data {
   /// <summary>
   /// Hold a Distributed Virtual Portgroup info
   /// </summary>
   public class DVPortgroupInfo {
      /// <summary>
      /// Name and Key start as empty strings, never null, so they can be compared or shown before a
      /// portgroup is assigned.
      /// </summary>
      private Vmomi.Dvs.DistributedVirtualPortgroup mDVPortGroup;
      public Vmomi.Dvs.DistributedVirtualPortgroup DVPortGroup { get => mDVPortGroup; set => mDVPortGroup = value; }

      /// <summary>
      /// Portgroup name
      /// </summary>
      private string mName = string.Empty;
      public string Name { get => mName; set => mName = value; }

      /// <summary>
      /// Portgroup key
      /// </summary>
      private string mKey = string.Empty;
      public string Key { get => mKey; set => mKey = value; }

      /// <summary>
      /// Default portgroup config
      /// </summary>
      private Vmomi.Dvs.DistributedVirtualPort.Setting mDefaultPortgroupConfig;
      /// <summary>
      /// The default port setting is kept as a reference; this class does not copy it.
      /// </summary>
      public Vmomi.Dvs.DistributedVirtualPort.Setting DefaultPortgroupConfig { get => mDefaultPortgroupConfig; set => mDefaultPortgroupConfig = value; }
   }
}
