/*
 * Declares the handler type of CheckBoxObject.CheckBoxClicked, which receives only the sender.
 */
namespace EvteTo.CustomControls
{
   public delegate void CheckBoxClickedEventHandler(object sender);
}
