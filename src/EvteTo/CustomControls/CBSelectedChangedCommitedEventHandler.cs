/*
 * Declares a void handler type that receives a sender and CBSelectedChangedCommitedEventArgsEx.
 */
namespace EvteTo.CustomControls
{
   public delegate void CBSelectedChangedCommitedEventHandler(object sender, CBSelectedChangedCommitedEventArgsEx e);
}
