using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.SearchControls.Configuration;
using EvteTo.VimServices.Search;

namespace VimSearchUI.HostedTypes
{
   /// <summary>
   /// Describes one searchable object type: its default columns, hidden properties and which result
   /// objects it accepts.
   /// </summary>
   abstract class HostedTypeBase
   {
      private readonly SearchableType mSearchableType;
      private readonly SearchObjectType mSearchObjectType;
      
      /// <summary>
      /// Filled on first use by GetMetadata and then reused; the cache is not locked.
      /// </summary>
      private IDictionary<PropertyPath, ColumnMetadata> mMetadataCache = null;

      public SearchableType SearchableType
      {
         get { return mSearchableType; }
      }

      public SearchObjectType SearchObjectType
      {
         get { return mSearchObjectType; }
      }

      /// <summary>
      /// The list of all predefined properties of the current IHostedType object.
      /// </summary>
      public IList<PropertyPath> PredefinedProperties
      {
         get
         {
            // Returns a new copy each time, so callers cannot change the cached keys.
            return new List<PropertyPath>(GetMetadata().Keys);
         }
      }
      /// <summary>
      /// This property should be overriten if we want to exclude any column 
      /// from print out current IHostedType's result table.
      /// </summary>
      public virtual IList<PropertyPath> NonVisualProperties
      {
         get
         {
            return new List<PropertyPath>();
         }
      }

      /// <summary>
      /// A null path or a path with no predefined column gives null instead of throwing.
      /// </summary>
      public ColumnMetadata this[PropertyPath propertyPath]
      {
         get
         {
            if (propertyPath == null)
               return null;
            IDictionary<PropertyPath, ColumnMetadata> columnDescription = GetMetadata();
            if (columnDescription.ContainsKey(propertyPath))
               return columnDescription[propertyPath];
            return null;
         }
      }

      private readonly System.Type mTargetType;

      public System.Type TargetType
      {
         get
         {
            return mTargetType;
         }
      }
      
      /// <summary>
      /// Create selected HostedType by given SearchableType and SearchObjectType
      /// </summary>
      protected HostedTypeBase(SearchableType searchableType, SearchObjectType searchObjectType, System.Type targetType)
      {
         mSearchableType = searchableType;
         mSearchObjectType = searchObjectType;
         mTargetType = targetType;
      }

      private IDictionary<PropertyPath, ColumnMetadata> GetMetadata()
      {
         if (mMetadataCache == null)
         {
            mMetadataCache = GetPredefinedMetadata();
         }
         return mMetadataCache;
      }

      protected abstract IDictionary<PropertyPath, ColumnMetadata> GetPredefinedMetadata();

      /// <summary>
      /// Checks if two hosted types are related.
      /// </summary>
      /// <returns>True if two hosted types are instances of the same type 
      /// or the target is Everything</returns>
      public bool IsRelativeTo(IHostedType targetType)
      {
         // Types are related when both are the same type other than Everything, or when the
         // target is Everything, which takes every type: also an object of no type of its own (a
         // datacenter, a cluster, a resource pool), which resolves to Everything itself.
         return (
                   targetType.SearchableType != SearchableType.Everything 
                && this.mSearchableType != SearchableType.Everything 
                && this.mSearchableType == targetType.SearchableType
             ) || 
             (
                targetType.SearchableType == SearchableType.Everything 
             );
      }

      /// <summary>
      /// Checks if the object that given by argument is supported from the current HostedType object.
      /// </summary>
      /// <param name="matchedObject">The object that is checked for support.</param>
      /// <param name="properties">Properties and their values fro given data object.</param>
      /// <returns>True if the data object is supported, false otherwise.</returns>
      public virtual bool IsSupportedObject(object matchedObject, ReadOnlyList<PropertyValue> properties)
      {
         // Data objects are always accepted; any other object is taken to be a ManagedObject and
         // is accepted only when it has a Service.
         if (matchedObject is DataObject)
            return true;
         
         VpxClient.VpxDebug.Assert(matchedObject is ManagedObject, "The argument should be of the ManagedObject type");

         var matchedManagedObject = (ManagedObject)matchedObject;
         return matchedManagedObject.Service != null;
      }
   }
}
