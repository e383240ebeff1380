/*
 * PVE groups a plugin object with its VIAppImpl and ExtensionManager as public fields.
 * ServerPluginInformation adds a server extension list and a key string to the shared plugin
 * metadata.
 */
using System.Collections.Generic;

namespace VpxClient.Plugins
{
   internal class PVE
   {
      public EvteTo.VIClient.Plugins2.Plugin PluginObject;
      public VIAppImpl VIAppImpl;
      public ExtensionManager ExtensionManager;
   }

   internal abstract class ServerPluginInformation : PluginInformation
   {
      private List<Vmomi.Extension> _serverExtensions;
      private string _key;

      public ServerPluginInformation()
      {
      }

      /// <summary>
      /// Created on first read; a null set yields a new empty list on the next read.
      /// </summary>
      public List<Vmomi.Extension> ServerExtensions
      {
         get
         {
            if (_serverExtensions == null)
            {
               _serverExtensions = new List<Vmomi.Extension>();
            }
            return _serverExtensions;
         }
         set
         {
            _serverExtensions = value;
         }
      }
      public string Key
      {
         get
         {
            return _key;
         }
         set
         {
            _key = value;
         }
      }
   }
}
