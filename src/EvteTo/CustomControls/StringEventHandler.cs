/*
 * Handler signature for events that carry a single text in StringEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void StringEventHandler(object sender, StringEventArgs e);
}
