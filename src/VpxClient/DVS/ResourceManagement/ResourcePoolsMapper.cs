using System.Collections.Generic;
using System.Collections.Specialized;
using VpxClient.Common.Localization;

using Vmomi.Dvs;

namespace VpxClient.DVS.ResourceManagement
{
   /// <summary>
   /// Maps network resource pool keys to their names and back. The user defined pools are the
   /// choices a port group can be assigned to, after the unassigned choice (key "-1": the port
   /// is in no pool).
   /// </summary>
   internal class ResourcePoolsMapper
   {
      const string UNASSIGNED_KEY = "-1";

      readonly Dictionary<string, string> mNamesByKey = new Dictionary<string, string>();
      readonly Dictionary<string, string> mUserDefinedKeysByName = new Dictionary<string, string>();
      readonly StringCollection mUserDefinedResourcePools = new StringCollection();
      readonly string mUnassignedName = Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkResourcePool");

      public ResourcePoolsMapper(System.Collections.IEnumerable resourcePools)
      {
         mUserDefinedResourcePools.Add(mUnassignedName);
         if (resourcePools != null)
         {
            foreach (NetworkResourcePool pool in resourcePools)
            {
               if (pool == null || pool.Key == null)
               {
                  continue;
               }
               mNamesByKey[pool.Key] = pool.Name;
               if (Util.IsUserDefinedResourcePool(pool) && pool.Name != null && !mUserDefinedKeysByName.ContainsKey(pool.Name))
               {
                  mUserDefinedKeysByName[pool.Name] = pool.Key;
                  mUserDefinedResourcePools.Add(pool.Name);
               }
            }
         }
      }

      /// <summary>
      /// The name shown for a port group in no user defined pool.
      /// </summary>
      public string UnassignedName
      {
         get { return mUnassignedName; }
      }

      /// <summary>
      /// The unassigned choice, then the names of the user defined pools.
      /// </summary>
      public StringCollection UserDefinedResourcePools
      {
         get { return mUserDefinedResourcePools; }
      }

      /// <summary>
      /// The name of the pool of key; null for an unknown key or the unassigned one.
      /// </summary>
      public string GetNetworkResourcePoolName(string key)
      {
         string name;
         return key != null && mNamesByKey.TryGetValue(key, out name) ? name : null;
      }

      /// <summary>
      /// The key of the user defined pool of name; "-1" for the unassigned choice or an unknown name.
      /// </summary>
      public string GetNetworkResourcePoolKeyByName(string name)
      {
         string key;
         return name != null && mUserDefinedKeysByName.TryGetValue(name, out key) ? key : UNASSIGNED_KEY;
      }
   }
}
