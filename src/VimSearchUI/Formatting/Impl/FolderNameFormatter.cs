/*
 * Picks the row icon for folder results: a VM folder icon when the folder's child type is
 * VirtualMachine, otherwise the generic folder icon.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using VimSearchUI.Result;
using VpxClient.Common.Localization;

using VU = VimSearchUI.Common.Utils;

namespace VimSearchUI.Formatting.Impl
{
   internal class FolderNameFormatter : FormatterBase, IResultCellFormatter
   {
      /// <summary>
      /// Member positions match the image order in AddPossibleImages, so the int returned by
      /// FormatImageIndex lines up with the image at that position.
      /// </summary>
      private enum FolderImageIndex
      {
         HostFolder,
         VMFolder
      }

      #region BaseResultFormatter Members
      protected override int FormatImageIndex( SearchResultRow row, SearchResultColumn column )
      {
         FolderImageIndex index = FolderImageIndex.HostFolder;

         // Falls back to the column's property provider when the matched entity is not a folder;
         // if neither is a folder, the HostFolder default (0) stays.
         Vmomi.Folder folder = row.MatchedObject.Entity as Vmomi.Folder;
         if ( folder == null )
         {
            folder = column.PropertyProvider as Vmomi.Folder;
         }

         if ( folder != null )
         {
            var childType = VU.GetFolderChildType( row.Properties, folder );
            if ( childType == typeof( Vmomi.VirtualMachine ) )
            {
               index = FolderImageIndex.VMFolder;
            }
         }

         return (int)index;
      }

      protected override Image[] AddPossibleImages()
      {
         IList<Image> images = new List<Image>( 2 )
         {
            Resource.GetImage( "icons/folder" ),
            Resource.GetImage( "icons/vm-folder" )
         };
         return images.ToArray();
      }
      #endregion
   }
}
