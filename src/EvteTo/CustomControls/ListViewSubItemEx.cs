using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A cell of a ListViewEx. When SortValue is set the list sorts the column by it instead of
   /// by the text.
   /// </summary>
   public class ListViewSubItemEx : ListViewItem.ListViewSubItem
   {
      private IComparable mSortValue;

      public ListViewSubItemEx()
      {
      }

      public ListViewSubItemEx(ListViewItem owner, string text)
         : base(owner, text)
      {
      }

      public IComparable SortValue
      {
         get { return mSortValue; }
         set { mSortValue = value; }
      }
   }
}
