/*
 * Declares a void handler type that receives only the sender object.
 */
namespace EvteTo.CustomControls
{
   public delegate void CBSelectedIndexChangedEventHandler(object sender);
}
