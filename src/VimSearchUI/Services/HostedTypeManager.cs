/*
 * Builds one hosted-type object for each searchable type, once, on first use of the class. It then
 * serves those objects by searchable type, by search object type or by CLR type. Each hosted type
 * is paired with a new search type object from one shared spec. That object's type name and icon
 * index come from the enum value, and its display name, title and default text are copied back
 * from the hosted type. Lookups by CLR type go through MappingManager, so null or unlisted types
 * resolve to the Everything entry.
 */
using System;
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.HostedTypes;
using VmomiSupport;
using Vmomi;
using EvteTo.VimServices;
using EvteTo.VimServices.Search;

namespace VimSearchUI.Services
{
   /// <summary>
   /// Central place to manage all supported hosted types.
   /// </summary>
   internal static class HostedTypeManager
   {
      /// <summary>
      /// Every search type object created here comes from this one spec's factory.
      /// </summary>
      private static readonly SearchSpec _spec = SearchSpec.NewInstance();
      private static readonly Dictionary<SearchableType, IHostedType> _hostedTypes
         = new Dictionary<SearchableType, IHostedType>();
                  
      /// <summary>
      /// Dictionary.Add throws on a duplicate key, so each enum value may be added only once. A
      /// value left out here makes GetHostedType return null for it.
      /// </summary>
      static HostedTypeManager()
      {
         _hostedTypes.Add(SearchableType.Datastore, CreateHostedType(SearchableType.Datastore));         
         _hostedTypes.Add(SearchableType.Host, CreateHostedType(SearchableType.Host));         
         _hostedTypes.Add(SearchableType.VMFolder, CreateHostedType(SearchableType.VMFolder));         
         _hostedTypes.Add(SearchableType.Network, CreateHostedType(SearchableType.Network));         
         _hostedTypes.Add(SearchableType.VM, CreateHostedType(SearchableType.VM));  
         _hostedTypes.Add(SearchableType.Everything, CreateHostedType(SearchableType.Everything));         
      }

      /// <summary>
      /// Any value that no case matches, Everything included, falls through to
      /// EverythingHostedType.
      /// </summary>
      private static IHostedType CreateType(SearchableType searchableType, 
                                            SearchObjectType searchObjectType,
                                            Type targetType)
      {
         switch (searchableType)
         {
            case SearchableType.Datastore:
               return new DatastoreHostedType(searchObjectType, targetType);               
            case SearchableType.Host:
               return new HostHostedType(searchObjectType, targetType);
            case SearchableType.VMFolder:
               return new FolderHostedType(searchObjectType, targetType);
            case SearchableType.Network:
               return new NetworkHostedType(searchObjectType, targetType);
            case SearchableType.VM:
               return new VMHostedType(searchObjectType, targetType);            
            default:
               return new EverythingHostedType(searchObjectType, targetType);
         }                           
      }

      #region public methods
      private static IHostedType CreateHostedType(SearchableType searchableType)
      {
         Type targetType = MappingManager.GetTargetType(searchableType);
         
         //build the search type/object first
         SearchObjectType objType = _spec.Factory.NewSearchType();
         objType.TypeName = searchableType.ToString();
         // The icon index is the enum's integer value, which is the same number
         // MappingManager.GetIconIndex returns for a mapped CLR type.
         objType.IconIndex = (int)searchableType;
         IHostedType hostedType = CreateType(searchableType, objType,targetType);

         // These are read back from the hosted type after it is built, so the hosted type receives
         // objType before its display fields are filled in.
         objType.DisplayName = hostedType.Name;
         objType.Title = hostedType.Title;
         objType.DefaultSearchText = hostedType.DefaultSearchText;

         return hostedType;

      }
      public static IHostedType GetHostedType( SearchableType searchableType)
      {
         IHostedType hostedType = null;
         // Returns null for any value not registered in the static constructor.
         if (_hostedTypes.ContainsKey(searchableType))
         {
            hostedType = _hostedTypes[searchableType];
         }
         return hostedType;
      }

      public static IHostedType GetHostedType( SearchObjectType objectInfo )
      {         
         // objectInfo must not be null; its Type is used directly as the key.
         SearchableType searchableType = objectInfo.Type;
         return GetHostedType(searchableType);
      }

      public static IHostedType GetHostedType(Type type)
      {
         SearchableType searchableType = MappingManager.GetSupportedType(type);
         return GetHostedType(searchableType);
      }
      #endregion
   }
}
