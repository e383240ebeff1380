using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A row of a ListViewEx is about to expand or collapse; a handler sets Cancel to stop it.
   /// </summary>
   public class TLViewCancelEventArgs : CancelEventArgs
   {
      private readonly ListViewItem mItem;

      public TLViewCancelEventArgs(ListViewItem item)
      {
         mItem = item;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }
   }
}
