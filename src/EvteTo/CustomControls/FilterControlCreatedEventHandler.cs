/*
 * Declares a void handler type that receives only the sender object.
 */
namespace EvteTo.CustomControls
{
   public delegate void FilterControlCreatedEventHandler(object sender);
}
