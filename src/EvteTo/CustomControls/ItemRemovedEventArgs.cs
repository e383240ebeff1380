using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Item was removed from a ListViewEx.
   /// </summary>
   public class ItemRemovedEventArgs : EventArgs
   {
      private readonly ListViewItem mItem;

      public ItemRemovedEventArgs(ListViewItem item)
      {
         mItem = item;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }
   }
}
