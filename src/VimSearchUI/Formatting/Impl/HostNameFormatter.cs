/*
 * Chooses the icon for host results from the host's connection, maintenance and power state, read
 * from the row through the Utils host helpers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VimSearchUI.Result;
using VpxClient.Common.Localization;

using VU = VimSearchUI.Common.Utils;

namespace VimSearchUI.Formatting.Impl
{
   internal class HostNameFormatter : FormatterBase, IResultCellFormatter
   {
      /// <summary>
      /// Order must stay in step with the four images in AddPossibleImages, since the enum's int
      /// value is returned as the image index.
      /// </summary>
      private enum HostImageIndex
      {
         Host,
         HostDisconnected,
         HostInMaintenanceMode,
         HostStandby
      }

      #region BaseResultFormatter Members
      protected override int FormatImageIndex( SearchResultRow row, SearchResultColumn column )
      {
         HostImageIndex index = HostImageIndex.Host;

         var connectionState = VU.Host.GetConnectionState( row );
         switch ( connectionState )
         {
            // Connected and not-responding hosts share this branch; the standby test runs after
            // the maintenance test, so a host in both states shows the standby icon (3), not
            // maintenance (2).
            case Vmomi.HostSystem.ConnectionState.connected:
            case Vmomi.HostSystem.ConnectionState.notResponding:
            bool maintenanceState = VU.Host.IsHostInMaintenanceMode( row );
            if ( maintenanceState )
            {
               index = HostImageIndex.HostInMaintenanceMode;
            }

            var powerState = VU.Host.GetPowerState( row );
            if ( powerState == Vmomi.HostSystem.PowerState.standBy )
            {
               index = HostImageIndex.HostStandby;
            }

            break;

            // Any connection state not listed keeps the plain Host icon (0).
            case Vmomi.HostSystem.ConnectionState.disconnected:
            index = HostImageIndex.HostDisconnected;
            break;
         }
         return (int)index;
      }

      protected override Image[] AddPossibleImages()
      {
         IList<Image> images = new List<Image>( 4 )
         {
            Resource.GetImage( "icons/host" ),
            Resource.GetImage( "icons/host-x" ),
            Resource.GetImage( "icons/host-maintenance-mode" ),
            Resource.GetImage( "icons/host-standby" )
         };
         return images.ToArray();
      }
      #endregion
   }
}
