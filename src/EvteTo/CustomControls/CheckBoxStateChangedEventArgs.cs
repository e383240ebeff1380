using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A check box of a ListViewEx row or header changes to State. Before the change a handler can
   /// cancel it.
   /// </summary>
   public class CheckBoxStateChangedEventArgs : CancelEventArgs
   {
      private readonly ListViewItem mItem;
      private readonly CheckBoxState mState;
      private readonly ObjectEx mObject;

      public CheckBoxStateChangedEventArgs(ListViewItem item, CheckBoxState state, ObjectEx obj)
      {
         mItem = item;
         mState = state;
         mObject = obj;
      }

      /// <summary>
      /// The row; null for the check box of a column header.
      /// </summary>
      public ListViewItem Item
      {
         get { return mItem; }
      }

      /// <summary>
      /// The new state.
      /// </summary>
      public CheckBoxState State
      {
         get { return mState; }
      }

      /// <summary>
      /// The cell whose check box changes, or null for a header.
      /// </summary>
      public ObjectEx Object
      {
         get { return mObject; }
      }
   }
}
