using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClientCommon
{
   /// <summary>
   /// A list whose rows the user copies to the clipboard: its menu offers Copy of the selected
   /// rows (of all rows, on a click beside them), as does Ctrl+C.
   /// </summary>
   public class CopyToClipboardList : ListViewEx
   {
      public CopyToClipboardList()
      {
         EnableClipboardCopying = true;
         EnableContextMenu = true;
      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         ShowCopyMenu(pt, false);
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         ShowCopyMenu(pt, true);
      }

      private void ShowCopyMenu(Point pt, bool copyAll)
      {
         ContextMenuStrip menu = new ContextMenuStripEx();
         AddClipboardContextMenu(menu, null, false, copyAll);
         if (menu.Items.Count > 0)
         {
            menu.Show(this, pt);
         }
      }
   }
}
