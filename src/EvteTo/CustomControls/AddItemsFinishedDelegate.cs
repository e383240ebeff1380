/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace EvteTo.CustomControls
{
   public delegate void AddItemsFinishedDelegate();
}
