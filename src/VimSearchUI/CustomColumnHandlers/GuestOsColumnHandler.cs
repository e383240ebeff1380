/*
 * Shows the row's guest OS value in a list view text cell, passed through InventoryCommon's
 * pretty-printer. Adding a cell and updating one both use the same formatting step, so a new cell
 * and a refreshed cell show the same text.
 */
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Formatting;
using VimSearchUI.Result;
using VpxClientCommon.Util;

namespace VimSearchUI.CustomColumnHandlers
{
   class GuestOsColumnHandler : BaseColumnHandler
   {
      public GuestOsColumnHandler(string columnTitle) : base(columnTitle) {}

      /// <summary>
      /// Returns the value of the formatted value of the Guest Os column.
      /// </summary>
      private static string GetFormattedValue(SearchResultRow row, SearchResultColumn column)
      {
         // Starts as the empty string so that a missing value shows as a blank cell and a null
         // never reaches the pretty-printer.
         string formattedValue = string.Empty;
         var val = row[column];
         if (val != null)
         {
            formattedValue = InventoryCommon.PrettyPrintGuestOS(val.ToString());
         }
         return formattedValue;
      }

      public override ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row, column);
         // The result of the same formatting is written into the existing subitem on update.
         return listView.AddTextSubItem(item, column, columnIndex, formattedValue);
      }

      public override ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row, column);
         return listView.UpdateTextSubitem(item, columnIndex, formattedValue);
      }
   }
}
