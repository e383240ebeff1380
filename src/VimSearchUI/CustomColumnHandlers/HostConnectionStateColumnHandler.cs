/*
 * Builds one status word for a host from a search result row. It reads the connection state
 * through the shared Host helpers, checks maintenance mode and power state only when the host is
 * connected, and maps the outcome to localized resource text. Adding and refreshing a cell both
 * compute that text from the row as a whole, not from the column's own cell value.
 */
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Configuration;
using static VimSearchUI.Common.Utils;
using VimSearchUI.Resources;
using VimSearchUI.Result;

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Combines host connection state, maintenance mode and power state into one text.
   /// </summary>
   class HostConnectionStateColumnHandler : BaseColumnHandler
   {
      public HostConnectionStateColumnHandler(string columnTitle) : base(columnTitle)
      {}
      
      /// <summary>
      /// For a connected host, standby wins over maintenance mode, which wins over plain connected,
      /// because each later check overwrites the text. Any connection state not listed gives an
      /// empty string.
      /// </summary>
      private static string GetFormattedValue(SearchResultRow row)
      {
         var formattedValue = string.Empty;
         Vmomi.HostSystem.ConnectionState connectionState = Host.GetConnectionState(row);
         switch (connectionState)
         {
            case Vmomi.HostSystem.ConnectionState.connected:
            {
               formattedValue = InternalResource.Connected;
               // Maintenance mode is read only in the connected branch, so a disconnected host in
               // maintenance mode still shows Disconnected.
               bool isInMaintenanceMode = Host.IsHostInMaintenanceMode(row);
               if (isInMaintenanceMode)
               {
                  formattedValue = InternalResource.MaintenanceMode;
               }
               Vmomi.HostSystem.PowerState powerState = Host.GetPowerState(row);
               if (powerState == Vmomi.HostSystem.PowerState.standBy)
               {
                  formattedValue = InternalResource.StandBy;
               }
            }
            break;
            case Vmomi.HostSystem.ConnectionState.disconnected:
               formattedValue = InternalResource.Disconnected;
               break;
            case Vmomi.HostSystem.ConnectionState.notResponding:
               formattedValue = InternalResource.NotResponding;
               break;
         }
         return formattedValue;
      }

      /// <summary>
      /// Creates a new text subitem. UpdateFormattedCell below rewrites the existing subitem at the
      /// same index with text recomputed the same way, so a refreshed row matches a newly added
      /// one.
      /// </summary>
      public override ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row);
         return listView.AddTextSubItem(item, column, columnIndex, formattedValue);
      }

      public override ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row);
         return listView.UpdateTextSubitem(item, columnIndex, formattedValue);
      }
   }
}
