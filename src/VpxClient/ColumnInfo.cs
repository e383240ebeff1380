using System;
using System.Collections.Generic;
using QuabeVia;

namespace VpxClient
{
   /// <summary>
   /// What a column of an inventory list shows, kept as the tag of its cells: the properties of
   /// the row's object it is made from, the enum type that names its values (when the value is
   /// one), whether the list works the text out itself from those properties (Computed) rather
   /// than showing a property as it is, and whether the column may be sorted by that value.
   /// </summary>
   public class ColumnInfo
   {
      private readonly bool mComputed;
      private readonly Type mEnumType;
      private readonly PropertyPath[] mProperties;
      private readonly bool mSortable = true;

      public ColumnInfo(bool computed, params PropertyPath[] properties)
         : this(computed, null, properties)
      {
      }

      public ColumnInfo(bool computed, Type enumType, params PropertyPath[] properties)
      {
         mComputed = computed;
         mEnumType = enumType;
         mProperties = properties ?? new PropertyPath[0];
      }

      public ColumnInfo(bool computed, PropertyPath property, bool sortable)
         : this(computed, new PropertyPath[] { property }, sortable)
      {
      }

      public ColumnInfo(bool computed, PropertyPath[] properties, bool sortable)
         : this(computed, null, properties)
      {
         mSortable = sortable;
      }

      public bool Computed
      {
         get { return mComputed; }
      }

      public Type EnumType
      {
         get { return mEnumType; }
      }

      public bool Sortable
      {
         get { return mSortable; }
      }

      public IList<PropertyPath> Properties
      {
         get { return mProperties; }
      }

      /// <summary>
      /// Whether the column is made from property (or a property that contains it).
      /// </summary>
      public bool ContainsProperty(PropertyPath property)
      {
         foreach (PropertyPath path in mProperties)
         {
            if (path != null && (path.Equals(property) || (property != null && property.IsSubPropertyOf(path))))
            {
               return true;
            }
         }
         return false;
      }
   }
}
