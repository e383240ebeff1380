#region Using directives
using System;
using System.Windows.Forms;

using EvteTo.CustomControls;

using Vmomi;

using VimSearchUI.Resources;
using VimSearchUI.Result;
using VimSearchUI.Common;
#endregion

namespace VimSearchUI.CustomColumnHandlers
{
   /// <summary>
   /// Handles the vm.runtime.PowerState for a vm row
   /// with display of an image and text.
   /// </summary>
   internal class VMStateColumnHandler : BaseColumnHandler
   {
      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="columnTitle">Title of the column</param>
      public VMStateColumnHandler(string columnTitle)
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
         // Add and Update use the same mapping, so a cell looks the same whether it was just
         // created or refreshed.
         VirtualMachine.PowerState powerState = Utils.VM.GetPowerState(row);
         string stateString = GetStateString(powerState);
         int stateImageIndex = GetStateImageIndex(powerState);
         TextObject subItem = listView.AddTextSubItem(item, column, columnIndex, stateString); 
         subItem.ImageIndex = stateImageIndex;
         return subItem;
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
         VirtualMachine.PowerState powerState = Utils.VM.GetPowerState(row);
         string stateString = GetStateString(powerState);
         int stateImageIndex = GetStateImageIndex(powerState);
         TextObject subItem = listView.UpdateTextSubitem(item, columnIndex, stateString);
         subItem.ImageIndex = stateImageIndex;
         return subItem;
      }

      /// <summary>
      /// Inits a ColumnHeader.
      /// Must be overridden by derived classes, since each type of column 
      /// needs different specializations
      /// </summary>
      /// <param name="columnHeader">The ColumnHeader to init</param>
      /// <param name="listView">The list view</param>
      public override void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView)
      {
         base.InitColumnHeader(columnHeader, listView);
         // The state image strip is declared to hold 4 images, but only the first three are used,
         // through VMPowerStateImageIndex.
         columnHeader.ColumnImage = InternalResource.StateColumnImage;
         columnHeader.ColumnImageCount = 4;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// Any power state not listed here falls back to the powered-off image, so an unknown value
      /// never produces an index outside the strip.
      /// </summary>
      static int GetStateImageIndex(VirtualMachine.PowerState powerState)
      {
         switch (powerState)
         {
            case VirtualMachine.PowerState.poweredOn:
               return (int)VMPowerStateImageIndex.PoweredOn;
            case VirtualMachine.PowerState.suspended:
               return (int)VMPowerStateImageIndex.Suspended;
            case VirtualMachine.PowerState.poweredOff:
               return (int)VMPowerStateImageIndex.PoweredOff;
            default:
               return (int)VMPowerStateImageIndex.PoweredOff;
         }
      }

      /// <summary>
      /// Unknown states show as "powered off", matching the image chosen by GetStateImageIndex.
      /// </summary>
      static string GetStateString(VirtualMachine.PowerState powerState)
      {
         switch (powerState)
         {
            case VirtualMachine.PowerState.poweredOn:
               return InternalResource.PoweredOn;
            case VirtualMachine.PowerState.suspended:
               return InternalResource.Suspended;
            case VirtualMachine.PowerState.poweredOff:
               return InternalResource.PoweredOff;
            default:
               return InternalResource.PoweredOff;
         }
      }
      #endregion

      #region Types
      /// <summary>
      /// Image Index for the individual power states
      /// </summary>
      enum VMPowerStateImageIndex
      {
         /// <summary>
         /// The order of these values is the order of the images in StateColumnImage; reordering
         /// them changes which icon appears.
         /// </summary>
         PoweredOn,
         Suspended,
         PoweredOff,
      }
      #endregion
   }
}
