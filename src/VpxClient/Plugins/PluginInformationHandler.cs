/*
 * Callback whose single argument is a PluginInformation named sender.
 */
using VpxClient.Plugins;

namespace VpxClient.Plugins
{
    internal delegate void PluginInformationHandler(PluginInformation sender);
}
