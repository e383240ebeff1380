/*
 * Declares the selection-changed callback, which receives the VimNavView sender.
 */
namespace VpxClientCommon {
   public delegate void SelectionChangedEventHandler (VimNavView sender);
}
