/*
 * Callback given an ExtensionManager and a list of ServerInfo entries.
 */
#region Using Directives

using System.Collections.Generic;
using EvteTo.VIClient.Plugins2;
using VpxClient.Plugins;

#endregion

namespace VpxClient.Plugins
{
    internal delegate void UnloadDelegate(ExtensionManager mgr, List<ServerInfo> serverList);
}
