/*
 * Shows a VM's tools version status as a text cell with a status image and a tooltip. The row's
 * string is looked up as a ToolsVersionStatus enum value, and three separate switches on that
 * value choose the label, the tooltip and the image index. The header gets four status images in a
 * fixed order, and that order is the one StatusImageIndex uses. Adding a cell and updating one
 * both set the text first and then the image and the tooltip.
 */
using System.Windows.Forms;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;
using VimSearchUI.Result;

namespace VimSearchUI.CustomColumnHandlers
{
   class ToolsVersionStatusColumnHandler : BaseColumnHandler
   {
      /// <summary>
      /// This method overrides the regular implementation in order to display the status image just to the left of the column title
      /// </summary>
      public override void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView)
      {
         base.InitColumnHeader(columnHeader, listView);
         // The order here must match StatusImageIndex, since the numbers 0 to 3 chosen in
         // GetImageIndex pick an image by this position.
         columnHeader.AddColumnImage(InternalResource.StatusGreen);
         columnHeader.AddColumnImage(InternalResource.StatusYellow);
         columnHeader.AddColumnImage(InternalResource.StatusRed);
         columnHeader.AddColumnImage(InternalResource.StatusUnknown);
         // The count matches the four images added above.
         columnHeader.ColumnImageCount = 4;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
      }

      
      public ToolsVersionStatusColumnHandler(string columnTitle) : base(columnTitle)
      {}

      /// <summary>
      /// The positions of the header images, from green (0) to gray (3).
      /// </summary>
      private enum StatusImageIndex { Green = 0, Yellow = 1, Red = 2, Gray = 3 }

      /// <summary>
      /// Returns the display text of the current value.
      /// </summary>
      private static string GetFormattedValue(SearchResultRow row, SearchResultColumn column)
      {
         // A value that is not a string becomes null here, without throwing.
         var enumName = row[column] as string;
         
         // want to find the enum value, but just return the enumName if it doesn't exist
         object valueForEnumName = TypeOps.ValueForServiceGivenEnumName(typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus), enumName);
         
         // When no enum value is found, the raw string is shown as it is, so an unmapped status
         // still gets text; null becomes empty text.
         if (valueForEnumName == null)
            return enumName ?? string.Empty;
         
         string formattedValue;
         
         var primtiveValue = (Vmomi.Vm.GuestInfo.ToolsVersionStatus) valueForEnumName;
         switch (primtiveValue) {
            // Some statuses share a label: SupportedNew shows as Current, and NeedUpgrade shows as
            // TooOld.
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
               formattedValue = InternalResource.TVS_Blacklisted;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
               formattedValue = InternalResource.TVS_Current;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
               formattedValue = InternalResource.TVS_NotInstalled;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
               formattedValue = InternalResource.TVS_SupportedOld;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooNew:
               formattedValue = InternalResource.TVS_TooNew;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooOld:
               formattedValue = InternalResource.TVS_TooOld;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
               formattedValue = InternalResource.TVS_Unmanaged;
               break;
            // An enum value not listed here shows as empty text.
            default:
               formattedValue = string.Empty;
               break;
         }
         return formattedValue;
      }

      /// <summary>
      /// Returns a tooltip that matches the value
      /// </summary>
      private static string GetFormattedTooltip(SearchResultRow row, SearchResultColumn column) 
      {
         // Without an enum value the cell gets an empty tooltip, while GetFormattedValue still
         // shows the raw string.
         object valueForEnumName = GetToolsVersionStatusValue(row,column);
         if (valueForEnumName == null)
            return string.Empty;
         
         string tooltip;
         
         var primtiveValue = (Vmomi.Vm.GuestInfo.ToolsVersionStatus)valueForEnumName;
         switch (primtiveValue)
         {
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
               tooltip = InternalResource.TVS_Hint_Blacklisted;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooNew:
               tooltip = InternalResource.TVS_Hint_TooNew;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooOld:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
               tooltip = InternalResource.TVS_Hint_TooOld;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
               tooltip = InternalResource.TVS_Hint_NotInstalled;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
               tooltip = InternalResource.TVS_Hint_Current;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
               tooltip = InternalResource.TVS_Hint_SupportedOld;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
               tooltip = InternalResource.TVS_Hint_Unmanaged;
               break;
            default:
               tooltip = string.Empty;
               break;
         }
         return tooltip;
      }

      /// <summary>
      /// Derives the status image index
      /// </summary>
      private static int GetImageIndex(SearchResultRow row, SearchResultColumn column)
      {
         // -1 stands for no image. It is returned both when the value is unknown and when the enum
         // value is unlisted.
         object valueForEnumName = GetToolsVersionStatusValue(row, column);
         if (valueForEnumName == null)
            return -1;
         
         int imageIndex;
         
         var primitiveValue = (Vmomi.Vm.GuestInfo.ToolsVersionStatus)valueForEnumName;
         switch (primitiveValue)
         {
            // TooNew is grouped with the red statuses even though it has its own label. Only
            // SupportedOld is yellow, and Unmanaged is gray.
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooOld:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsTooNew:
               imageIndex = (int)StatusImageIndex.Red;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsCurrent:
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
               imageIndex = (int)StatusImageIndex.Green;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
               imageIndex = (int)StatusImageIndex.Yellow;
               break;
            case Vmomi.Vm.GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
               imageIndex = (int)StatusImageIndex.Gray;
               break;
            default:
               imageIndex = -1;
               break;
         }
         return imageIndex;
      }

      /// <summary>
      /// Returns a ToolsVersionStatus value of the current value
      /// </summary>
      private static object GetToolsVersionStatusValue(SearchResultRow row, SearchResultColumn column)
      {
         // This is the same lookup GetFormattedValue performs inline; the tooltip and image paths
         // share it through this method.
         var enumName = row[column] as string;
         
         object valueForEnumName = TypeOps.ValueForServiceGivenEnumName(typeof(Vmomi.Vm.GuestInfo.ToolsVersionStatus), enumName);
         return valueForEnumName;
      }

      public override ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row, column);
         var textObject = listView.AddTextSubItem(item, column, columnIndex, formattedValue);
         // The image and tooltip are set on the object the list view returns, after the text is in
         // place.
         textObject.ImageIndex = GetImageIndex(row, column);
         textObject.CustomToolTipText = GetFormattedTooltip(row, column);
         return textObject;
      }

      public override ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         var formattedValue = GetFormattedValue(row, column);
         // These are recomputed on every update, so a status change also replaces the image and
         // the tooltip.
         var textObject = listView.UpdateTextSubitem(item, columnIndex, formattedValue);
         textObject.ImageIndex = GetImageIndex(row, column);
         textObject.CustomToolTipText = GetFormattedTooltip(row, column);
         return textObject;
      }
   }
}
