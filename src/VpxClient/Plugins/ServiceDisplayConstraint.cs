/*
 * Display constraint that also carries a mutable list of ServerInfo entries.
 */
#region Using Directives

using System.Collections.Generic;
using EvteTo.VIClient.Plugins2;

#endregion

namespace VpxClient.Plugins
{
    internal interface ServiceDisplayConstraint : DisplayConstraint
    {
        List<ServerInfo> ServerInfos { get; }
    }
}
