#region Using Directives

using System;
using System.Reflection;

#endregion

namespace VpxClient.Plugins
{
   internal interface AssemblyPlugin
   {
      // The main plugin assembly.
      Assembly PluginAssembly { get; set; }

      // The type of the main plugin class
      Type PluginType { get; }
   }
}
