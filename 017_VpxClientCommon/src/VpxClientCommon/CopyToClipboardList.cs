using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClientCommon
{
   /// <summary>
   /// A list whose rows the user copies to the clipboard: Ctrl+C, or the Copy command of the context
   /// menu (the selected rows, or all rows when none is selected).
   /// </summary>
   public class CopyToClipboardList : ListViewEx
   {
      private readonly ContextMenuStrip mCopyMenu = new ContextMenuStrip();

      public CopyToClipboardList()
      {
         EnableClipboardCopying = true;
      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         base.DoContextMenu(item, pt);
         ShowCopyMenu(pt);
      }

      public override void DoDefaultContextMenu(Point pt)
      {
         base.DoDefaultContextMenu(pt);
         ShowCopyMenu(pt);
      }

      private void ShowCopyMenu(Point pt)
      {
         if (EnableClipboardCopying && Items.Count > 0)
         {
            mCopyMenu.Items.Clear();
            AddClipboardContextMenu(mCopyMenu, null, false, SelectedItems.Count == 0);
            mCopyMenu.Show(this, pt);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mCopyMenu.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
