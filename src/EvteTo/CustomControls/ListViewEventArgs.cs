using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The selection of a ListViewEx moved to Item (null when nothing is selected).
   /// </summary>
   public class ListViewEventArgs : EventArgs
   {
      private readonly ListViewItem mItem;

      public ListViewEventArgs(ListViewItem item)
      {
         mItem = item;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }
   }
}
