/*
 * Chooses the icon for network results: distributed port groups get the uplink or DV port group
 * icon, anything else the plain network icon.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VimSearchUI.Result;
using VpxClient.Common.Localization;

using VU = VimSearchUI.Common.Utils;

namespace VimSearchUI.Formatting.Impl
{
   internal class NetworkNameFormatter : FormatterBase, IResultCellFormatter
   {
      /// <summary>
      /// Values 0 to 2 correspond to the three images in AddPossibleImages, in the same order.
      /// </summary>
      private enum NetworkImageIndex
      {
         SimpleNetwork,
         DVPortGroup,
         UplinkPortGroup
      }

      #region BaseResultFormatter Members
      protected override int FormatImageIndex( SearchResultRow row, SearchResultColumn column )
      {
         NetworkImageIndex index = NetworkImageIndex.SimpleNetwork;

         // The row's matched entity is tried first, then the column's property provider; if
         // neither is a DistributedVirtualPortgroup the index stays SimpleNetwork (0).
         Vmomi.Dvs.DistributedVirtualPortgroup portGroup = row.MatchedObject.Entity as Vmomi.Dvs.DistributedVirtualPortgroup;
         if ( portGroup == null )
         {
            portGroup = column.PropertyProvider as Vmomi.Dvs.DistributedVirtualPortgroup;
         }

         if ( portGroup != null )
         {
            // Uplink port groups get index 2; every other distributed port group gets 1.
            if ( VpxClientCommon.Util.Helper.IsUplinkPortGroup( portGroup ) )
            {
               index = NetworkImageIndex.UplinkPortGroup;
            }
            else
            {
               index = NetworkImageIndex.DVPortGroup;
            }
         }
         return (int)index;
      }

      protected override Image[] AddPossibleImages()
      {
         IList<Image> images = new List<Image>( 3 )
         {
            Resource.GetImage( "icons/network" ),
            Resource.GetImage( "icons/DVPortGroup" ),
            Resource.GetImage( "icons/UplinkPortGroup" )
         };
         return images.ToArray();
      }
      #endregion
   }
}
