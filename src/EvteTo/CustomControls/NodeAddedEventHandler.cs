/*
 * Declares the handler signature for node-added events, which takes the sender and a
 * NodeAddedEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void NodeAddedEventHandler(object sender, NodeAddedEventArgs e);
}
