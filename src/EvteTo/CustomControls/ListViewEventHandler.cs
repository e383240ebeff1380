/*
 * Signature of AfterSelect handlers, given the newly selected row, or null when none is.
 */
namespace EvteTo.CustomControls
{
   public delegate void ListViewEventHandler(object sender, ListViewEventArgs e);
}
