/*
 * Declares a void handler type that receives a sender and an untyped reason object.
 */
namespace EvteTo.CustomControls
{
   public delegate void ContentChangedEventHandler(object sender, object reason);
}
