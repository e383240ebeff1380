using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.SearchControls.Configuration;
using EvteTo.VimServices.Search;

namespace VimSearchUI.HostedTypes
{
   /// <summary>
   /// One searchable object type as the search screens show it: its names and texts, the type
   /// its results are of, the columns it shows by default, the properties it reads but does not
   /// show, and which results it accepts.
   /// </summary>
   public interface IHostedType
   {
      string Name { get; }

      string Title { get; }

      string DefaultSearchText { get; }

      /// <summary>
      /// The property that names an object of the type; its column is the key column.
      /// </summary>
      PropertyPath NamePath { get; }

      SearchableType SearchableType { get; }

      SearchObjectType SearchObjectType { get; }

      System.Type TargetType { get; }

      /// <summary>
      /// The properties with a predefined column.
      /// </summary>
      IList<PropertyPath> PredefinedProperties { get; }

      /// <summary>
      /// The properties read with the results but shown in no column.
      /// </summary>
      IList<PropertyPath> NonVisualProperties { get; }

      /// <summary>
      /// The predefined column of the property, or null.
      /// </summary>
      ColumnMetadata this[PropertyPath propertyPath] { get; }

      bool IsRelativeTo(IHostedType targetType);

      bool IsSupportedObject(object matchedObject, ReadOnlyList<PropertyValue> properties);
   }
}
