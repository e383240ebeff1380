/*
 * Holds the metadata for a client-side script plugin. It adds the services the plugin is bound to,
 * the server APIs it supports and a client version that starts as the empty string. Both lists are
 * created on first read, so the getters never return null.
 */
using System.Collections.Generic;

namespace VpxClient.Plugins
{
   internal class ScriptPluginInformation : PluginInformation, VersionResolver, ClientOnlyPlugin
   {
      private List<VmomiSupport.Service> _services;
      private List<string> _supportedServerAPIs;
      private string _clientVersion;

      public ScriptPluginInformation()
      {
         _supportedServerAPIs = null;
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
      /// A null set is replaced by an empty list on the next read.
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
   }
}
