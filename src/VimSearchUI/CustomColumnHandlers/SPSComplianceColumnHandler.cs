/*
 * Turns the row's compliance status string into a resource label and writes it to a list view text
 * cell, both when the cell is added and when it is updated.
 */
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;
using VimSearchUI.Result;

namespace VimSearchUI.CustomColumnHandlers
{
   class SPSComplianceColumnHandler : BaseColumnHandler
   {
      private static string GetFormattedValue(SearchResultRow row, SearchResultColumn column)
      {
         string formattedValue;
         // The match is exact and case-sensitive. Null or any other string falls to the default
         // and shows as not available. A value that is not a string makes the cast throw.
         switch ((string)row[column])
         {
            case "compliant":
               formattedValue = InternalResource.SPSCompliant;
               break;
            case "nonCompliant":
               formattedValue = InternalResource.SPSNonCompliant;
               break;
            case "unknown":
               formattedValue = InternalResource.SPSUnknown;
               break;
            default:
               formattedValue = InternalResource.NotAvailable;
               break;
         }
         return formattedValue;
      }

      public SPSComplianceColumnHandler(string columnTitle)
         : base(columnTitle)
      {}

      public override ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row, column);
         return listView.AddTextSubItem(item, column, columnIndex, formattedValue);
      }

      public override ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row, column);
         return listView.UpdateTextSubitem(item, columnIndex, formattedValue);
      }
   }
}
