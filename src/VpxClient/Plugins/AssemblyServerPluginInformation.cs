/*
 * Holds the metadata for a server-registered plugin delivered as an assembly. It keeps the
 * server-side fields of ServerPluginInformation and adds the assembly, the plugin type, the client
 * version and the supported server APIs, but no client-only service list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VpxClient.Plugins
{
   internal class AssemblyServerPluginInformation : ServerPluginInformation, VersionResolver, AssemblyPlugin
   {
      private List<string> _supportedServerAPIs;
      private string _clientVersion;
      private Assembly _assembly;
      private Type _pluginType;

      public AssemblyServerPluginInformation()
      {
         _supportedServerAPIs = null;
         _clientVersion = string.Empty;
      }

      /// <summary>
      /// Reading never returns null: the initial null, or a null set here, is replaced by a fresh
      /// empty list on the next get.
      /// </summary>
      public List<string> SupportedServerAPIs
      {
         get
         {
            if (_supportedServerAPIs == null)
            {
               _supportedServerAPIs = new List<string>();
            }
            return _supportedServerAPIs;
         }
         set
         {
            _supportedServerAPIs = value;
         }
      }

      public string ClientVersion
      {
         get
         {
            return _clientVersion;
         }
         set
         {
            _clientVersion = value;
         }
      }

      public Assembly PluginAssembly
      {
         get
         {
            return _assembly;
         }
         set
         {
            _assembly = value;
         }
      }

      public Type PluginType
      {
         get
         {
            return _pluginType;
         }
         set
         {
            _pluginType = value;
         }
      }
   }
}
