using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace EvteTo.CustomControls.GridViewEx.Columns
{
   using CheckBoxState = System.Windows.Forms.VisualStyles.CheckBoxState;
   /// <summary>
   /// The check box in a column header is about to take NewState; a handler sets Cancel to keep
   /// the header as it is.
   /// </summary>
   public class CheckBoxStateChangingEventArgs : CancelEventArgs
   {
      private readonly CheckBoxState mNewState;

      public CheckBoxStateChangingEventArgs(CheckBoxState newState)
      {
         mNewState = newState;
      }

      public CheckBoxState NewState
      {
         get { return mNewState; }
      }
   }
}
