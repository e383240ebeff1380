using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A ListViewEx asks whether the cell SubItem (column Index) of Item may be edited in place;
   /// a handler sets Cancel to refuse.
   /// </summary>
   public class BeforeInlineEditHintEventArgs : CancelEventArgs
   {
      private readonly ListViewItem mItem;
      private readonly ListViewItem.ListViewSubItem mSubItem;
      private readonly int mIndex;
      private readonly object mTag;

      public BeforeInlineEditHintEventArgs(ListViewItem item, ListViewItem.ListViewSubItem subItem, int index, object tag)
      {
         mItem = item;
         mSubItem = subItem;
         mIndex = index;
         mTag = tag;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }

      public ListViewItem.ListViewSubItem SubItem
      {
         get { return mSubItem; }
      }

      /// <summary>
      /// The column of the cell.
      /// </summary>
      public int Index
      {
         get { return mIndex; }
      }

      public object Tag
      {
         get { return mTag; }
      }
   }
}
