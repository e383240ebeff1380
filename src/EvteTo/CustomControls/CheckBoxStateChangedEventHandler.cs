/*
 * Declares the handler type of CheckBoxObject.CheckBoxStateChanged, which receives a sender and
 * the event data.
 */
namespace EvteTo.CustomControls
{
   public delegate void CheckBoxStateChangedEventHandler(object sender, CheckBoxStateChangedEventArgs e);
}
