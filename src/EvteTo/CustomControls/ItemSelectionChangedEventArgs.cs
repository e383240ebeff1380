/*
 * Carries a ListViewItem and whether it is now selected. Both values are fixed at construction and
 * are read-only afterwards, so a handler cannot change them.
 */
using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Item of a ListViewEx became selected or unselected.
   /// </summary>
   public class ItemSelectionChangedEventArgs : EventArgs
   {
      private readonly ListViewItem mItem;
      private readonly bool mIsSelected;

      public ItemSelectionChangedEventArgs(ListViewItem item, bool isSelected)
      {
         mItem = item;
         mIsSelected = isSelected;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }

      public bool IsSelected
      {
         get { return mIsSelected; }
      }
   }
}
