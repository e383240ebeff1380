/*
 * Holds one distributed virtual switch as picked in a selection control: its name and UUID, the
 * switch object, its port group selections and its uplink port groups.
 */
using System.Collections.Generic;
using QuabeVia.Utils;
using VpxClient.DVS.Controls;

namespace VpxClient.DVS.Controls {
   public class DvsSelectionInfo {

      /// <summary>
      /// Returns the Name field as it stands, so it is empty until Name is set.
      /// </summary>
      public string DvsName {
         get {
            return Name;
         }
      }

      public string Name = string.Empty;

      public string Uuid = string.Empty;

      public Vmomi.DistributedVirtualSwitch Dvs;

      public readonly List<DVPortGroupSelectionInfo> Portgroups = new List<DVPortGroupSelectionInfo>();
      public readonly Set<Vmomi.Dvs.DistributedVirtualPortgroup> UplinkPortgroups = new Set<Vmomi.Dvs.DistributedVirtualPortgroup>();
   }
}
