/*
 * Declares a void handler type that receives a sender and BeforeInlineEditHintTypeEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void BeforeInlineEditHintTypeEventHandler(object sender, BeforeInlineEditHintTypeEventArgs e);
}
