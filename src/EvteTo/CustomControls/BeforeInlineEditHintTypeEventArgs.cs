using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A ListViewEx asks which editor to open for column Col of Item; a handler sets HintType.
   /// It starts as the TextBoxType of the column.
   /// </summary>
   public class BeforeInlineEditHintTypeEventArgs : EventArgs
   {
      private readonly ListViewItem mItem;
      private readonly int mCol;
      private TextBoxType mHintType;

      public BeforeInlineEditHintTypeEventArgs(ListViewItem item, int col, TextBoxType hintType)
      {
         mItem = item;
         mCol = col;
         mHintType = hintType;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }

      public int Col
      {
         get { return mCol; }
      }

      public TextBoxType HintType
      {
         get { return mHintType; }
         set { mHintType = value; }
      }
   }
}
