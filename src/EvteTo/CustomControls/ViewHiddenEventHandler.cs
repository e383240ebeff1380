/*
 * Signature of ViewEx.ViewHidden, raised by DoViewHidden with the hidden view.
 */
namespace EvteTo.CustomControls
{
   public delegate void ViewHiddenEventHandler(ViewEx sender);
}
