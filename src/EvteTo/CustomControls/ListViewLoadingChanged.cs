/*
 * Declares a callback type that receives one flag telling whether loading is under way.
 */
namespace EvteTo.CustomControls
{
   public delegate void ListViewLoadingChanged(bool loading);
}
