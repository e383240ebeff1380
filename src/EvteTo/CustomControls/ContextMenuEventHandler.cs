/*
 * Declares a void handler type that receives a sender and ContextMenuEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);
}
