/*
 * Shows a list view item as disabled by graying its text, making its font italic, and marking its
 * ItemInfo tag Disabled.
 */
using System.Windows.Forms;
using System.Drawing;
using static VpxClient.Licensing.Util;
using VpxClient.Licensing.InMemoryModel;
using EvteTo.CustomControls;

namespace VpxClient.Licensing.Controls
{
   public class ListUitls
   {
      /// <summary>
      /// item.Tag must already hold an ItemInfo, or the cast throws.
      /// </summary>
      public static void SetDisabledItemStyle(ListViewItem item, ListViewEx listView)
      {
         item.ForeColor = SystemColors.GrayText;
         item.Font = new Font(listView.Font, FontStyle.Italic);
         ((ItemInfo)item.Tag).Style = ItemStyle.Disabled;
      }

   }
}
