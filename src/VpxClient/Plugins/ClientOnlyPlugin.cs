/*
 * Exposes a mutable List of Service objects.
 */
#region Using Directives

using System.Collections.Generic;
using VmomiSupport;

#endregion

namespace VpxClient.Plugins
{
    internal interface ClientOnlyPlugin
    {
        List<Service> Services { get; }
    }
}
