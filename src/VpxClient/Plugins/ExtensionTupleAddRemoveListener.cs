/*
 * Callback receiving ExtensionTupleAddRemoveEventArgs as its only argument.
 */
using EvteTo.VIClient.Plugins2;

namespace VpxClient.Plugins
{
    internal delegate void ExtensionTupleAddRemoveListener(ExtensionTupleAddRemoveEventArgs args);
}
