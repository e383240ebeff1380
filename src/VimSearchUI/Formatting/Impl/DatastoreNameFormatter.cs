/*
 * Gives datastore result cells an icon by registering one datastore image, which the index
 * override selects for every row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VimSearchUI.Result;
using VpxClient.Common.Localization;

namespace VimSearchUI.Formatting.Impl
{
   internal class DatastoreNameFormatter : FormatterBase, IResultCellFormatter
   {
      #region BaseResultFormatter Members
      /// <summary>
      /// Every datastore row uses the single image at index 0.
      /// </summary>
      protected override int FormatImageIndex( SearchResultRow row, SearchResultColumn column )
      {
         return 0;
      }

      protected override Image[] AddPossibleImages()
      {
         // The image's position 0 is the index FormatImageIndex returns, so inserting images ahead
         // of it would change which icon rows show.
         IList<Image> images = new List<Image>( 1 )
         {
            Resource.GetImage( "icons/datastore" )
         };
         return images.ToArray();
      }
      #endregion
   }
}
