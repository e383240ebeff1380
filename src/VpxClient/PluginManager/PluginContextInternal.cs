/*
 * Extends PluginContext with a settable associated extension and an untyped Object slot.
 */
#region Using Directives

using System;
using EvteTo.VIClient.Plugins;
using PluginManager = VpxClient.PluginManager;

#endregion

namespace VpxClient.PluginManager
{
    internal interface PluginContextInternal : PluginContext
    {
        PluginManager.ExtensionInternal AssociatedExtension { get; set; }

        object Object { get; set; }
    }
}
