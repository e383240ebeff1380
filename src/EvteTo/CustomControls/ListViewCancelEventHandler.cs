/*
 * Signature of BeforeSelect handlers; setting e.Cancel keeps the previously selected row.
 */
namespace EvteTo.CustomControls
{
   public delegate void ListViewCancelEventHandler(object sender, ListViewCancelEventArgs e);
}
