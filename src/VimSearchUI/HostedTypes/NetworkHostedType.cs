/*
 * Describes the network search type. Display strings come from the internal resources, and the
 * network name is the name path. The parent path is fetched but hidden, and there is one fixed
 * column for the network name. Unlike the datastore type, it keeps the base support check
 * unchanged.
 */
using System;
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;

namespace VimSearchUI.HostedTypes
{
   using System.Collections.Generic;
   using VI = Resources.InternalResource;
   using MO = VmomiSupport.MetaTypes.Vmomi;

   internal class NetworkHostedType : HostedTypeBase, IHostedType
   {
      #region Constructor

      public NetworkHostedType(SearchObjectType searchObjectType, Type targetType)
         : base(SearchableType.Network, searchObjectType, targetType)
      {
      }

      #endregion


      #region IHostedType Members

      public string Name
      {
         get
         {
            return VI.ObjectType_Network_DisplayName;
         }
      }

      public string DefaultSearchText
      {
         get
         {
            return VI.ObjectType_Network_DefaultSearchText;
         }
      }

      public string Title
      {
         get
         {
            return VI.ObjectType_Network_Title;
         }
      }

      public QuabeVia.PropertyPath NamePath
      {
         get
         {
            return MO.Network.PropertyPath.Name;
         }
      }

      /// <summary>
      /// A new one-element list on each read, so callers may modify it without affecting other
      /// reads.
      /// </summary>
      public override IList<QuabeVia.PropertyPath> NonVisualProperties
      {
         get
         {
            return new List<QuabeVia.PropertyPath>()
            {
               MO.Network.PropertyPath.Parent
            };
         }
      }

      #endregion

      #region Overrides

      /// <summary>
      /// Only the name column gets fixed metadata; its weight of Int32.MinValue is the smallest
      /// int, so no other weight can sit below it.
      /// </summary>
      protected override IDictionary<QuabeVia.PropertyPath, ColumnMetadata> GetPredefinedMetadata()
      {
         return new Dictionary<QuabeVia.PropertyPath, ColumnMetadata>
         {
            { MO.Network.PropertyPath.Name, new ColumnMetadata(VI.NetworkName, Int32.MinValue) },
         };
      }

      #endregion
   }
}
