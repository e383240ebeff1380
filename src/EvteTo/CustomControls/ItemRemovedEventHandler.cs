/*
 * Declares a void handler type that receives a sender and ItemRemovedEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void ItemRemovedEventHandler(object sender, ItemRemovedEventArgs e);
}
