/*
 * Signature of ViewEx.ViewChanged, raised with the nested view just shown.
 */
namespace EvteTo.CustomControls
{
   public delegate void ViewChangedEventHandler(object sender);
}
