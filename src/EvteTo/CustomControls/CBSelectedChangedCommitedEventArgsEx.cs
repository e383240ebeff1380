using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A value chosen from the drop-down list of a ListViewEx cell was committed. Label is the
   /// chosen text; a handler sets CancelEdit to keep the old one.
   /// </summary>
   public class CBSelectedChangedCommitedEventArgsEx : EventArgs
   {
      private readonly ListViewItem mItem;
      private readonly ListViewItem.ListViewSubItem mSubItem;
      private readonly string mLabel;
      private readonly object mTag;
      private bool mCancelEdit;

      public CBSelectedChangedCommitedEventArgsEx(ListViewItem item, ListViewItem.ListViewSubItem subItem, string label, object tag)
      {
         mItem = item;
         mSubItem = subItem;
         mLabel = label;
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

      public string Label
      {
         get { return mLabel; }
      }

      public object Tag
      {
         get { return mTag; }
      }

      public bool CancelEdit
      {
         get { return mCancelEdit; }
         set { mCancelEdit = value; }
      }
   }
}
