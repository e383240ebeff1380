/*
 * Describes hosts as a searchable type for the search UI. Display strings come from localized
 * resources, and the name property identifies each result. Two columns are shown by default, and
 * some extra properties are requested with the results without appearing in the table.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport.MetaTypes;
using PropContainer = VmomiSupport.PropertyContainer;
using EvteTo.VimServices.Search;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;

namespace VimSearchUI.HostedTypes
{
   /// <summary>
   /// Search type for hosts, with name and connection state as default columns.
   /// </summary>
   class HostHostedType : HostedTypeBase, IHostedType
   {
      public HostHostedType(SearchObjectType searchObjectType, System.Type targetType)
         : base(SearchableType.Host, searchObjectType, targetType)
      {}

      public string Name
      {
         get { return InternalResource.ObjectType_Host_DisplayName; }
      }

      public string DefaultSearchText
      {
         get { return InternalResource.ObjectType_Host_DefaultSearchText; }
      }

      public string Title
      {
         get { return InternalResource.ObjectType_Host_Title; }
      }

      public PropertyPath NamePath
      {
         get { return Vmomi.HostSystem.PropertyPath.Name; }
      }

      /// <summary>
      /// Maintenance mode and parent are fetched with each result but kept out of the table. A new
      /// list is built on every read, so callers may change it freely.
      /// </summary>
      public override IList<PropertyPath> NonVisualProperties
      {
         get
         {
            return new List<PropertyPath>
            {
               Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode,
               // Parent information (from HostedType's contract)
               Vmomi.HostSystem.PropertyPath.Parent
            };
         }
      }

      /// <summary>
      /// The base class calls this once and caches the returned map, so the predefined columns are
      /// name and connection state for the life of the instance.
      /// </summary>
      protected override IDictionary<PropertyPath, ColumnMetadata> GetPredefinedMetadata()
      {
         return new Dictionary<PropertyPath, ColumnMetadata>
         {
            {
               Vmomi.HostSystem.PropertyPath.Name,
               new ColumnMetadata(InternalResource.HostName, int.MinValue)
            },
            {
               Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState,
               new ColumnMetadata(InternalResource.HostConnectionState, -1)
            },
         };
      }
   }
}
