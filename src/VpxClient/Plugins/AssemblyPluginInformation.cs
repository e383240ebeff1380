/*
 * Holds the metadata for a plugin loaded from an assembly. It adds the assembly, the type to load
 * from it, the client version, the supported server APIs and the services the plugin is bound to,
 * on top of the shared PluginInformation fields. Both lists are created on first read, so Services
 * and SupportedServerAPIs never return null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VpxClient.Plugins
{
   internal class AssemblyPluginInformation : PluginInformation, VersionResolver, AssemblyPlugin, ClientOnlyPlugin
   {
      private List<VmomiSupport.Service> _services;
      private List<string> _supportedServerInterfaces;
      private string _clientVersion;
      private Assembly _assembly;
      private Type _pluginType;

      /// <summary>
      /// The client version starts as the empty string rather than null, and the API list stays
      /// unset until it is first read.
      /// </summary>
      public AssemblyPluginInformation()
      {
         _supportedServerInterfaces = null;
         _clientVersion = string.Empty;
      }

      public List<VmomiSupport.Service> Services
      {
         get
         {
            if (_services == null)
            {
               _services = new List<VmomiSupport.Service>();
            }
            return _services;
         }
      }

      /// <summary>
      /// Setting null is allowed; the next read replaces it with a new empty list.
      /// </summary>
      public List<string> SupportedServerAPIs
      {
         get
         {
            if (_supportedServerInterfaces == null)
            {
               _supportedServerInterfaces = new List<string>();
            }
            return _supportedServerInterfaces;
         }
         set
         {
            _supportedServerInterfaces = value;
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
