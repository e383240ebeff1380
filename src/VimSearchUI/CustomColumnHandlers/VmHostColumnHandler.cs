#region Using directives
using System;
using System.Windows.Forms;

using EvteTo.CustomControls;

using Vmomi;

using VimSearchUI.Common;
using VimSearchUI.Result;
#endregion


namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles OHVM columns that display VmHostInfo.
   /// Contains a single LinkObject as subitem.
   /// </summary>
   internal class VmHostColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public VmHostColumnHandler(string columnTitle)
         : base(columnTitle)
      {
         // nothing to do
      }
      #endregion

      #region Override of BaseClass
      /// <summary>
      /// Adds a formatted ObjectEx to represent the cell. The object must have 1 sub item being added
      /// </summary>
      /// <param name="listView">The list view</param>
      /// <param name="item">The list view item</param>
      /// <param name="row">The result row</param>
      /// <param name="column">The column</param>
      /// <param name="columnIndex">The columnIndex</param>
      /// <returns>Subitems</returns>
      public override ObjectEx AddFormattedCell(ListViewEx listView,
         ListViewItem item,
         SearchResultRow row,
         SearchResultColumn column,
         int columnIndex)
      {
         // The text itself stays empty; FormatLink sets the visible content as link text instead.
         TextObject textObject = listView.AddTextSubItem(item, column, columnIndex, string.Empty);
         FormatLink(textObject, column, row);
         return textObject;
      }

      /// <summary>
      /// Updates a formatted ObjectEx to represent the new cell value
      /// </summary>
      /// <param name="listView">The list view</param>
      /// <param name="item">The list view item</param>
      /// <param name="row">The result row</param>
      /// <param name="column">The column</param>
      /// <param name="columnIndex">The columnIndex</param>
      /// <returns>Pre-Initialized</returns>
      public override ObjectEx UpdateFormattedCell(ListViewEx listView,
         ListViewItem item,
         SearchResultRow row,
         SearchResultColumn column,
         int columnIndex)
      {
         TextObject subItem = listView.UpdateTextSubitem(item, columnIndex, string.Empty);
         FormatLink(subItem, column, row);
         return subItem;
      }
      #endregion
      #region Private Methods
      static void FormatLink(TextObject linkObject, SearchResultColumn column, SearchResultRow row)
      {
         // The link text is cleared first, so that a refresh to a null or non-host value leaves no
         // old host shown. Tag and LinkData are not cleared.
         linkObject.LinkLabelText = string.Empty;
         HostSystem hostSystem = row[column] as HostSystem;
         if (hostSystem != null)
         {
            // The host's Guid is what is shown, and the HostSystem itself travels as Tag and
            // LinkData for the link click.
            linkObject.LinkLabelText = hostSystem.Guid;
            linkObject.Tag = hostSystem;
            linkObject.LinkData = hostSystem;
         }
      }
      #endregion
   }
}
