#region Using directives
using System.Windows.Forms;
using QuabeVia.Utils;
using VimSearchUI.Common;
using VimSearchUI.Resources;
using VimSearchUI.Result;
using EvteTo.CustomControls;

#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Displays a EvteTo Tools running status with a <see cref="Vmomi.Vm.GuestInfo.ToolsRunningStatus"/> value
   /// </summary>
   internal class ToolsRunningStatusColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public ToolsRunningStatusColumnHandler(string columnTitle)
         : base(columnTitle)
      {
         // nothing to do
      }
      #endregion

      #region Public Interface
      /// <summary>
      /// Adds a formatted ObjectEx to represent the cell. The object must have 1 sub item being added.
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
         string formattedValue = GetFormattedValue(row, column);
         return listView.AddTextSubItem(item, column, columnIndex, formattedValue);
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
         string formattedValue = GetFormattedValue(row, column);
         return listView.UpdateTextSubitem(item, columnIndex, formattedValue);
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Gets the formatted string value for the <see cref="Vmomi.Vm.GuestInfo.ToolsRunningStatus"/>
      /// </summary>
      /// <param name="row">The row containing the value to format</param>
      /// <param name="column">The column where the value resides</param>
      /// <returns>A localized string</returns>
      static string GetFormattedValue(SearchResultRow row, SearchResultColumn column)
      {
         string internalValue = row[column] as string;
         // The raw value is a service enum name as a string; it is mapped to the
         // ToolsRunningStatus enum when it matches one.
         object enumValue = TypeOps.ValueForServiceGivenEnumName(typeof(Vmomi.Vm.GuestInfo.ToolsRunningStatus), internalValue);
         if (enumValue == null)
         {
            // Names that are not recognised are shown as they come, and null is shown as empty
            // text.
            return internalValue ?? string.Empty;
         }
         var toolsRunningStatus = (Vmomi.Vm.GuestInfo.ToolsRunningStatus) enumValue;
         string formattedValue = string.Empty;
         // Enum values not listed below produce an empty string.
         switch (toolsRunningStatus)
         {
            case Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsExecutingScripts:
               formattedValue = InternalResource.TRS_ExecutingScripts;
               break;
            case Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsNotRunning:
               formattedValue = InternalResource.TRS_NotRunning;
               break;
            case Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsRunning:
               formattedValue = InternalResource.TRS_Running;
               break;
         }
         return formattedValue;
      }
      #endregion
   }
}
