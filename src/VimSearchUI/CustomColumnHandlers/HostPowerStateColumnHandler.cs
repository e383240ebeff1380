/*
 * Maps a host's power state, read from the search result row by the shared Host helper, to a
 * localized word for a list column. Adding and refreshing a cell both go through
 * GetFormattedValue, so for the same row the two paths give the same text.
 */
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using Vmomi;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;
using VimSearchUI.Result;
using static VimSearchUI.Common.Utils;

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Shows host power state as localized text.
   /// </summary>
   class HostPowerStateColumnHandler : BaseColumnHandler
   {
      public HostPowerStateColumnHandler(string columnTitle)
         : base(columnTitle)
      {}

      private static string GetStateString(HostSystem.PowerState powerState)
      {
         switch (powerState)
         {
            case HostSystem.PowerState.poweredOn:
               return InternalResource.PoweredOn;
            // The same StandBy resource string is used by the connection-state column, so a host
            // in standby reads alike in both columns.
            case HostSystem.PowerState.standBy:
               return InternalResource.StandBy;
            case HostSystem.PowerState.poweredOff:
               return InternalResource.PoweredOff;
            case HostSystem.PowerState.unknown:
               return InternalResource.Unknown;
         }
         // Any value not listed is shown as powered off, not as unknown.
         return InternalResource.PoweredOff;
      }

      private static string GetFormattedValue(SearchResultRow row)
      {
         HostSystem.PowerState powerState = Host.GetPowerState(row);
         return GetStateString(powerState);
      }

      public override ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row);
         return listView.AddTextSubItem(item, column, columnIndex, formattedValue);
      }

      /// <summary>
      /// Rewrites only the text of the subitem at columnIndex; unlike adding, it does not pass the
      /// column.
      /// </summary>
      public override ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row);
         return listView.UpdateTextSubitem(item, columnIndex, formattedValue);
      }
   }
}
