/*
 * Supplies lists of networks, distributed port groups and switches for a selection control.
 */
using System.Collections.Generic;

namespace VpxClient.DVS.Controls
{
   public interface INetworksSelectionDataProvider
   {
      List<NetworkSelectionInfo> GetNetworks();
      List<DVPortGroupSelectionInfo> GetDVPortgroups();
      List<DvsSelectionInfo> GetDvs();
   }
}
