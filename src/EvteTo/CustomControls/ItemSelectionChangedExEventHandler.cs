/*
 * Declares a handler type that receives only ItemSelectionChangedEventArgs, with no sender
 * argument.
 */
namespace EvteTo.CustomControls
{
   public delegate void ItemSelectionChangedExEventHandler(ItemSelectionChangedEventArgs e);
}
