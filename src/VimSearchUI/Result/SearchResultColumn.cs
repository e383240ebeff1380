/*
 * Describes one column of a search result table: the owning table, display name, weight,
 * searchable type, property descriptor, provider object and flags for key, hidden, updatable and
 * overridable header. Everything is fixed by the constructor except ColumnName.
 */
using System;
using EvteTo.SearchControls.Configuration;
using EvteTo.VimServices.Search;
using QuabeVia;

namespace VimSearchUI.Result
{
   [Serializable]
   public class SearchResultColumn
   {
      /// <summary>
      /// Its PathSpec is what SearchResultColumnCollection compares when a column is looked up by
      /// PropertyPath.
      /// </summary>
      readonly PropertyDescriptor mPropertyInfo;
      /// <summary>
      /// This is the only field that is not readonly, so ColumnName can be changed, and lookups by
      /// name in SearchResultColumnCollection match its current value.
      /// </summary>
      string mColumnName;
      /// <summary>
      /// AsSorted compares this with the table's TargetType to put the table's own columns ahead of
      /// the others.
      /// </summary>
      readonly SearchableType mColumnType;
      /// <summary>
      /// Within each type group, AsSorted orders columns by this value, lowest first.
      /// </summary>
      readonly int mWeight;
      readonly object mPropertyProvider;
      readonly bool mIsKeyColumn;
      readonly bool mHidden;
      readonly bool mUpdatable;
      readonly bool mHeaderCanBeOverriden;
      readonly SearchResultTable mTable;

      public bool IsKeyColumn
      {
         get { return mIsKeyColumn; }
      }

      public PropertyDescriptor PropertyInfo
      {
         get { return mPropertyInfo; }
      }

      public string ColumnName
      {
         get { return mColumnName; }
         set { mColumnName = value; }
      }

      public SearchableType ColumnType
      {
         get { return mColumnType; }
      }

      public int Weight
      {
         get { return mWeight; }
      }

      public object PropertyProvider
      {
         get { return mPropertyProvider; }
      }

      public bool Hidden
      {
         get { return mHidden; }
      }

      public bool Updatable
      {
         get { return mUpdatable; }
      }

      public bool HeaderCanBeOverriden
      {
         get { return mHeaderCanBeOverriden; }
      }

      public SearchResultTable Table
      {
         get { return mTable; }
      }

      /// <summary>
      /// Stores each argument exactly as given, with no checks or defaults.
      /// </summary>
      public SearchResultColumn(SearchResultTable table,
                                string columnName,
                                int weight,
                                SearchableType columnType,
                                PropertyDescriptor propInfo,
                                object propertyProvider,
                                bool isKeyColumn,
                                bool hidden,
                                bool updatable,
                                bool headerCanBeOverriden)
      {
         mTable = table;
         mColumnName = columnName;
         mWeight = weight;
         mColumnType = columnType;
         mPropertyInfo = propInfo;
         mPropertyProvider = propertyProvider;
         mIsKeyColumn = isKeyColumn;
         mHidden = hidden;
         mUpdatable = updatable;
         mHeaderCanBeOverriden = headerCanBeOverriden;
      }
   }
}
