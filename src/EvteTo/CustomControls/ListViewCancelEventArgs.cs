using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The selection of a ListViewEx is about to move from ItemOld to ItemNew; a handler sets
   /// Cancel to keep ItemOld selected.
   /// </summary>
   public class ListViewCancelEventArgs : CancelEventArgs
   {
      private readonly ListViewItem mItemOld;
      private readonly ListViewItem mItemNew;

      public ListViewCancelEventArgs(ListViewItem itemOld, ListViewItem itemNew)
      {
         mItemOld = itemOld;
         mItemNew = itemNew;
      }

      public ListViewItem ItemOld
      {
         get { return mItemOld; }
      }

      public ListViewItem ItemNew
      {
         get { return mItemNew; }
      }
   }
}
