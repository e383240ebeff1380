/*
 * Declares a void handler type that receives a sender and DisplayMessageEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void DisplayMessageEventHandler(object sender, DisplayMessageEventArgs e);
}
