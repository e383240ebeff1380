/*
 * Signature of the in-place edit events; setting e.CancelEdit refuses the edit.
 */
namespace EvteTo.CustomControls
{
   public delegate void ListViewEditEventHandler(object sender, LabelEditEventArgsEx e);
}
