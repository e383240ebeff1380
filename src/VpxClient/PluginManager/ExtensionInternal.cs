/*
 * Internal extension contract adding context-change and activation notifications. Activation can
 * be called with or without a NotificationType. It also holds a settable context and an
 * activate-on-context-change flag.
 */
#region Using Directives

using EvteTo.VIClient.Plugins;
using PluginManager = VpxClient.PluginManager;

#endregion

namespace VpxClient.PluginManager
{
    internal interface ExtensionInternal : Extension
    {
        void NotifyContextChange();

        void NotifyActivation();
        void NotifyActivation(NotificationType type);

        PluginContextInternal Context { get; set; }

       bool NotifyActivationOnContextChange { get; set; }
    }
}
