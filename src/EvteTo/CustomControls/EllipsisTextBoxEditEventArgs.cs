using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The ButtonTextBox cell in column Col of Item is to be edited through its dialog.
   /// </summary>
   public class EllipsisTextBoxEditEventArgs : EventArgs
   {
      private readonly ListViewItem mItem;
      private readonly int mCol;

      public EllipsisTextBoxEditEventArgs(ListViewItem item, int col)
      {
         mItem = item;
         mCol = col;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }

      public int Col
      {
         get { return mCol; }
      }
   }
}
