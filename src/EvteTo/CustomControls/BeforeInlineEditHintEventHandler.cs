/*
 * Declares a void handler type that receives a sender and BeforeInlineEditHintEventArgs.
 */
namespace EvteTo.CustomControls
{
   public delegate void BeforeInlineEditHintEventHandler(object sender, BeforeInlineEditHintEventArgs e);
}
