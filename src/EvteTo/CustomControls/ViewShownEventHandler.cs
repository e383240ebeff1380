/*
 * Signature of ViewEx.ViewShown, raised by DoViewShown after OnViewShown runs.
 */
namespace EvteTo.CustomControls
{
   public delegate void ViewShownEventHandler(ViewEx sender);
}
