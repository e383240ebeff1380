/*
 * Declares a void callback type that receives only the sender object.
 */
namespace EvteTo.CustomControls
{
   public delegate void AllItemsRemovedEventHandler(object sender);
}
