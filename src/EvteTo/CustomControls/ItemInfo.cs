using System.Collections.Generic;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// What a ListViewEx keeps in the Tag of each of its rows: the caller's own tag, how the row is
   /// drawn, and where it stands in the row tree (its parent row and its child rows).
   /// </summary>
   public class ItemInfo
   {
      private object mTag;
      private ItemStyle mStyle = ItemStyle.Normal;
      private ListViewItem mParentItem;
      private readonly List<ListViewItem> mChildItems = new List<ListViewItem>();
      private bool mEnabled = true;
      private object mID;
      private ListViewItem mIntegralItemParent;

      public ItemInfo()
      {
      }

      public ItemInfo(object tag)
      {
         mTag = tag;
      }

      /// <summary>
      /// The caller's object for the row.
      /// </summary>
      public object Tag
      {
         get { return mTag; }
         set { mTag = value; }
      }

      public ItemStyle Style
      {
         get { return mStyle; }
         set { mStyle = value; }
      }

      /// <summary>
      /// The row this row is shown under, or null for a top-level row.
      /// </summary>
      public ListViewItem ParentItem
      {
         get { return mParentItem; }
         set { mParentItem = value; }
      }

      /// <summary>
      /// The rows shown under this row, in their order. Collapsed child rows stay here while they
      /// are out of the list.
      /// </summary>
      public List<ListViewItem> ChildItems
      {
         get { return mChildItems; }
      }

      public int ChildItemCount
      {
         get { return mChildItems.Count; }
      }

      /// <summary>
      /// A disabled row is drawn greyed and its check box cannot be changed.
      /// </summary>
      public bool Enabled
      {
         get { return mEnabled; }
         set { mEnabled = value; }
      }

      /// <summary>
      /// A key for the row; the row cache of the list finds rows by it.
      /// </summary>
      public object ID
      {
         get { return mID; }
         set { mID = value; }
      }

      /// <summary>
      /// For a row that only continues another row (an extra line of it), that row.
      /// </summary>
      public ListViewItem IntegralItemParent
      {
         get { return mIntegralItemParent; }
         set { mIntegralItemParent = value; }
      }
   }
}
