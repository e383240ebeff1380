/*
 * Handler signature for row expand or collapse events; setting e.Cancel stops the change.
 */
namespace EvteTo.CustomControls
{
   public delegate void TLViewClickedEventHandler(object sender, TLViewCancelEventArgs e);
}
