using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Data of an in-place edit of a ListViewEx cell: the row, the cell, the text typed and the tag
   /// of the row. A handler sets CancelEdit to keep the old text.
   /// </summary>
   public class LabelEditEventArgsEx : EventArgs
   {
      private readonly ListViewItem mItem;
      private readonly ListViewItem.ListViewSubItem mSubItem;
      private readonly object mTag;
      private string mLabel;
      private bool mCancelEdit;

      public LabelEditEventArgsEx()
      {
      }

      public LabelEditEventArgsEx(ListViewItem item, ListViewItem.ListViewSubItem subItem, string label, object tag)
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

      /// <summary>
      /// The text the cell gets when the edit is not cancelled; a handler may change it.
      /// </summary>
      public string Label
      {
         get { return mLabel; }
         set { mLabel = value; }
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
