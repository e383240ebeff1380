/*
 * Declares a void handler type that receives a sender and LinkLabelClickedEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void LinkLabelClickedEventHandler(object sender, LinkLabelClickedEventArgs e);
}
