/*
 * Stores which extensions, each with its list of services, sit behind each home shortcut. The
 * dictionary key is a ShortcutKeyPair object, and ShortcutKeyPair does not override equality, so
 * every lookup here is a linear search comparing by reference or by field. Adding appends to a
 * shortcut's list. Removing drops the last-added matching extension and deletes the whole entry
 * once its list is empty. A shortcut's MultiVCAware flag is narrowed on add and recomputed on
 * removal.
 */
using System.Collections.Generic;
using VpxClientCommon; using static VpxClientCommon.HomeShortcut;

namespace VpxClient.Plugins
{
   internal class HomeShortcutMapperStructure
   {
      internal HomeShortcutMapperStructure()
      {
         _spaghettiMonster = new Dictionary<ShortcutKeyPair, List<ExtensionServicesPair>>();
      }

      #region Internal methods
      /// <summary>
      /// The scan is linear because keys compare by reference, so a fresh pair holding the same
      /// values would not match in the dictionary. Returns the first entry whose key string and
      /// shortcut name both match, or null.
      /// </summary>
      internal ShortcutKeyPair GetShortcutPair(string key, string name)
      {
         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            ShortcutKeyPair tempKeyPair = pair.Key;
            if (tempKeyPair.Key == key
               && tempKeyPair.Shortcut.ShortcutName == name)
            {
               return tempKeyPair;
            }
         }
         return null;
      }

      /// <summary>
      /// The first add for a pair creates its list without touching the shortcut's flag. Later adds
      /// AND in multiVCAware, so once the flag is false it stays false until a removal recomputes
      /// it. A duplicate extension is appended again.
      /// </summary>
      internal void AddorUpdateHomeShortcut(ShortcutKeyPair shortcutKeyPair, ExtensionServicesPair pair, bool multiVCAware)
      {
         if (!_spaghettiMonster.ContainsKey(shortcutKeyPair))
         {
            _spaghettiMonster[shortcutKeyPair] = new List<ExtensionServicesPair>();
         }
         else
         {
            shortcutKeyPair.Shortcut.MultiVCAware &= multiVCAware;
         }

         _spaghettiMonster[shortcutKeyPair].Add(pair);
      }

      /// <summary>
      /// Only the first dictionary entry containing the extension is changed. Its list is walked
      /// from the end, removing the last matching pair and ANDing CheckIfMultiVCAware over every
      /// other pair; for example, removing B from [A,B,C] sets the flag to check(A) &amp; check(C).
      /// If the list empties, the entry is deleted after the loop, so the dictionary is not
      /// modified during enumeration, and its shortcut is returned; otherwise null is returned.
      /// </summary>
      internal HomeShortcut RemoveHomeShortcutForExtension(EvteTo.VIClient.Plugins2.Extension extension)
      {
         ShortcutKeyPair pairToBeRemoved = null;
         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            List<ExtensionServicesPair> sPair = pair.Value;
            ExtensionServicesPair sPairToBeRemoved = null;

            bool multiVCAware = true;
            bool exactly1Removed = false;
            for (int i = sPair.Count - 1; i >= 0; i--)
            {
               sPairToBeRemoved = sPair[i];
               if (!exactly1Removed && sPairToBeRemoved.Extension == extension)
               {
                  exactly1Removed = true;
                  sPair.RemoveAt(i);
                  if (sPair.Count == 0)
                  {
                     pairToBeRemoved = pair.Key;
                  }
               }
               else
               {
                  multiVCAware &= HomeShortcutMapper.CheckIfMultiVCAware(sPairToBeRemoved.Extension);
               }
            }

            if (exactly1Removed)
            {
               if (pairToBeRemoved != null)
               {
                  break;
               }
               
               pair.Key.Shortcut.MultiVCAware = multiVCAware;
               break;
            }
         }
         if (pairToBeRemoved != null)
         {
            _spaghettiMonster.Remove(pairToBeRemoved);
            return pairToBeRemoved.Shortcut;
         }
         return null;
      }

      /// <summary>
      /// Concatenates the services of every extension on the shortcut in insertion order, keeping
      /// duplicates. Returns null when the shortcut is not stored.
      /// </summary>
      internal VmomiSupport.Service[] GetServices(HomeShortcut hs)
      {
         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            if (pair.Key.Shortcut == hs)
            {
               List<ExtensionServicesPair> sPairs = pair.Value;
               List<VmomiSupport.Service> services = new List<VmomiSupport.Service>();
               foreach (ExtensionServicesPair sPair in sPairs)
               {
                  services.AddRange(sPair.Services);
               }
               return services.ToArray();
            }
         }
         return null;
      }

      /// <summary>
      /// Uses the first pair found for the extension. A null or empty service list gives null, as
      /// does an unknown extension.
      /// </summary>
      internal VmomiSupport.Service[] GetServicesApplicableToExtension(ExtensionImpl extension)
      {
         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            List<ExtensionServicesPair> extnSrvsPairs = pair.Value;
            foreach (ExtensionServicesPair extnSrvsPair in extnSrvsPairs)
            {
               if (extnSrvsPair.Extension == extension)
               {
                  return  (extnSrvsPair.Services != null
                           && extnSrvsPair.Services.Count > 0)
                           ? extnSrvsPair.Services.ToArray()
                           : null;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Returns the first extension on the shortcut whose services contain service. Failing that,
      /// it falls back to the first extension and rewrites service to that extension's first
      /// service. Returns null if the shortcut is unknown, has no extensions, or its first
      /// extension has no services.
      /// </summary>
      internal ExtensionImpl GetExtension(HomeShortcut hs, ref VmomiSupport.Service service)
      {
         if ((null == hs) || (null == service))
            return null;
         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            if (pair.Key.Shortcut == hs)
            {
               List<ExtensionServicesPair> extnSrvsPairs = pair.Value;
               foreach (ExtensionServicesPair extnSrvsPair in extnSrvsPairs)
               {
                  if (extnSrvsPair.Services.Contains(service))
                  {
                     return extnSrvsPair.Extension;
                  }
               }
               if (extnSrvsPairs.Count > 0 && extnSrvsPairs[0].Services.Count > 0)
               {
                  service = extnSrvsPairs[0].Services[0];
                  return extnSrvsPairs[0].Extension;
               }
               return null;
            }
         }
         return null;
      }

      /// <summary>
      /// Gives the key string stored with the shortcut, or the empty string for null or an unknown
      /// shortcut.
      /// </summary>
      internal string GetKey(HomeShortcut hs)
      {
         if (null == hs)
            return string.Empty;
         string key = string.Empty;
         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            if (pair.Key.Shortcut == hs)
            {
               key = pair.Key.Key;
               break;
            }
         }
         return key;
      }

      /// <summary>
      /// Returns the shortcut of the first entry that lists this extension, or null.
      /// </summary>
      internal HomeShortcut GetHomeShortcutFor(ExtensionImpl extensionImpl)
      {
         if (extensionImpl == null)
         {
            return null;
         }

         foreach (KeyValuePair<ShortcutKeyPair, List<ExtensionServicesPair>> pair in _spaghettiMonster)
         {
            List<ExtensionServicesPair> extnSrvsPairs = pair.Value;
            foreach (ExtensionServicesPair extnSrvsPair in extnSrvsPairs)
            {
               if (extnSrvsPair.Extension == extensionImpl)
               {
                  return (pair.Key != null) ? pair.Key.Shortcut : null;
               }
            }
         }
         return null;
      }

      #endregion

      #region Private class for managing (hs,extension,service) structures

      /// <summary>
      /// The dictionary key object; HomeShortcutMapper builds its key string as the caller's key
      /// joined with the extension point.
      /// </summary>
      internal class ShortcutKeyPair
      {
         private PluginHomeShortcut _shortcut;
         private string _key;
         public ShortcutKeyPair(PluginHomeShortcut shortcut, string key)
         {
            _shortcut = shortcut;
            _key = key;
         }

         public PluginHomeShortcut Shortcut
         {
            get
            {
               return _shortcut;
            }
         }

         public string Key
         {
            get
            {
               return _key;
            }
         }
      }

      /// <summary>
      /// One extension paired with the services it applies to; the constructor keeps the caller's
      /// list reference.
      /// </summary>
      internal class ExtensionServicesPair
      {
         private ExtensionImpl _extension;
         private List<VmomiSupport.Service> _services;
         public ExtensionServicesPair(ExtensionImpl extension, List<VmomiSupport.Service> services)
         {
            _extension = extension;
            _services = services;
         }

         public ExtensionImpl Extension
         {
            get
            {
               return _extension;
            }
         }

         public List<VmomiSupport.Service> Services
         {
            get
            {
               return _services;
            }
         }
      }

      #endregion

      #region Private variables
      // For combination of extensionPoint and key there is one shortcut structure
      // and it maps to a list of extension and its services
      Dictionary<ShortcutKeyPair, List<ExtensionServicesPair>> _spaghettiMonster;

      #endregion
   }
}
