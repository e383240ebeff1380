/*
 * Describes the datastore search type. Its display strings come from the internal resources, and
 * its name property is the datastore name. The parent path is fetched but kept out of view. It
 * fixes titles and weights for the name, capacity and free-space columns. It also widens the base
 * support check so that a matched object of type Sps.Datastore.StorageLabelCapability is accepted.
 */
using System;
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;
using MO = VmomiSupport.MetaTypes.Vmomi;
using VI = VimSearchUI.Resources.InternalResource;

namespace VimSearchUI.HostedTypes
{
   internal class DatastoreHostedType : HostedTypeBase, IHostedType
   {
      #region Constructor

      public DatastoreHostedType(SearchObjectType searchObjectType, Type targetType)
         : base(SearchableType.Datastore, searchObjectType, targetType)
      {
      }

      #endregion


      #region IHostedType Members

      public string Name
      {
         get
         {
            return VI.ObjectType_Datastore_DisplayName;
         }
      }

      public string DefaultSearchText
      {
         get
         {
            return VI.ObjectType_Datastore_DefaultSearchText;
         }
      }

      public string Title
      {
         get
         {
            return VI.ObjectType_Datastore_Title;
         }
      }

      public QuabeVia.PropertyPath NamePath
      {
         get
         {
            return MO.Datastore.PropertyPath.Name;
         }
      }

      /// <summary>
      /// Builds a new list on each read, so a caller may change the returned list without affecting
      /// later reads.
      /// </summary>
      public override IList<QuabeVia.PropertyPath> NonVisualProperties
      {
         get
         {
            return new List<QuabeVia.PropertyPath>()
            {
               MO.Datastore.PropertyPath.Parent
            };
         }
      }

      #endregion

      #region Overrides

      protected override IDictionary<QuabeVia.PropertyPath, ColumnMetadata> GetPredefinedMetadata()
      {
         // The name gets Int32.MinValue, the smallest possible int, and capacity at -2 sits below
         // free space at -1, so the three columns keep a fixed relative order by weight.
         return new Dictionary<QuabeVia.PropertyPath, ColumnMetadata>
         {
            { MO.Datastore.PropertyPath.Name, new ColumnMetadata(VI.DatastoreName, Int32.MinValue) },
            { MO.Datastore.PropertyPath.Summary_.Capacity, new ColumnMetadata(VI.Capacity, -2) },
            { MO.Datastore.PropertyPath.Info_.FreeSpace, new ColumnMetadata(VI.FreeSpace, -1) },
         };
      }

      public override bool IsSupportedObject(object matchedObject, QuabeVia.Utils.ReadOnlyList<EvteTo.VimServices.Search.PropertyValue> properties)
      {
         // Short-circuits: a StorageLabelCapability match is accepted without consulting the base
         // check at all.
         return (matchedObject is Sps.Datastore.StorageLabelCapability)
            || base.IsSupportedObject(matchedObject, properties);
      }


      #endregion
   }
}
