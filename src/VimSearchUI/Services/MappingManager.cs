/*
 * Keeps two fixed tables, both built once on first use. One maps each searchable type to the
 * single CLR type searched for it. The other maps many CLR types back to a searchable type: for
 * example, distributed portgroups map to Network and the datastore capability types map to
 * Datastore. Lookups match the exact type only and do not search base classes. So an unlisted
 * subclass makes GetSupportedType fall back to Everything and GetIconIndex to -1.
 */
using System;
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;
using VpxDebug = VpxClient.VpxDebug;

namespace VimSearchUI.Services
{
   internal static class MappingManager
   {      
      private static readonly Dictionary<SearchableType, Type> mHostedTypesMap = 
         new Dictionary<SearchableType, Type>();
      private static readonly Dictionary<Type, SearchableType> mSupportedTypesMap = 
         new Dictionary<Type, SearchableType>();     


      static MappingManager()
      {        
         mHostedTypesMap.Add(SearchableType.VM, typeof(Vmomi.VirtualMachine));
         mHostedTypesMap.Add(SearchableType.Host, typeof(Vmomi.HostSystem));
         mHostedTypesMap.Add(SearchableType.VMFolder, typeof(Vmomi.Folder));
         mHostedTypesMap.Add(SearchableType.Datastore, typeof(Vmomi.Datastore));
         mHostedTypesMap.Add(SearchableType.Network, typeof(Vmomi.Network));
         mHostedTypesMap.Add(SearchableType.Everything, typeof(Vmomi.ManagedEntity));
         
         mSupportedTypesMap.Add(typeof(Vmomi.VirtualMachine), SearchableType.VM);
         mSupportedTypesMap.Add(typeof(Vmomi.HostSystem), SearchableType.Host);
         mSupportedTypesMap.Add(typeof(Vmomi.Folder), SearchableType.VMFolder);
         mSupportedTypesMap.Add(typeof(Vmomi.Datastore), SearchableType.Datastore);
         mSupportedTypesMap.Add(typeof(Vmomi.Network), SearchableType.Network);
         mSupportedTypesMap.Add(typeof(Vmomi.Dvs.DistributedVirtualPortgroup), SearchableType.Network);
         mSupportedTypesMap.Add(typeof(Vmomi.ManagedEntity), SearchableType.Everything);
         mSupportedTypesMap.Add(typeof(QuabeVia.ManagedObject), SearchableType.Everything );
         mSupportedTypesMap.Add(typeof(object), SearchableType.Everything);
         mSupportedTypesMap.Add(typeof(Sps.Datastore.CustomLabelCapability), SearchableType.Datastore);
         mSupportedTypesMap.Add(typeof(Sps.Datastore.SystemLabelCapability), SearchableType.Datastore);         
      }

      /// <summary>
      /// Both null and unlisted types yield Everything, so callers never get an error from this
      /// lookup.
      /// </summary>
      public static SearchableType GetSupportedType(Type type)
      {
         SearchableType searchableType = SearchableType.Everything;
         if (null != type && mSupportedTypesMap.ContainsKey(type))
         {
            searchableType = mSupportedTypesMap[type];
         }
         return searchableType;
      }

      /// <summary>
      /// For a value that is not listed, the indexer throws KeyNotFoundException after the assert.
      /// </summary>
      public static Type GetTargetType(SearchableType hostedType)
      {
         VpxDebug.Assert(mHostedTypesMap.ContainsKey(hostedType));
         return mHostedTypesMap[hostedType];
      }

      /// <summary>
      /// Returns the dictionary's live key view, not a copy.
      /// </summary>
      public static ICollection<SearchableType> GetSupportedTypes()
      {
         return mHostedTypesMap.Keys;
      }

      /// <summary>
      /// The index is the enum's integer value, for example (int)SearchableType.Network for a
      /// portgroup; -1 means the type is not mapped.
      /// </summary>
      public static int GetIconIndex(Type type)
      {
         int index = -1;
         if( null != type && mSupportedTypesMap.ContainsKey(type))
         {
            index = (int)mSupportedTypesMap[type];
         }
         return index;
      }


      /// <summary>
      /// Unlike the lookups above, a null type here makes ContainsKey throw ArgumentNullException.
      /// </summary>
      public static bool IsSupportedType(Type type)
      {
         return mSupportedTypesMap.ContainsKey(type);
      }
   }
}
