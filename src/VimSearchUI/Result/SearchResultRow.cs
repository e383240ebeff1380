/*
 * Holds one search hit: the matched object, its icon, its owning table and a set of cell values
 * stored by property path. Values can be read or written by column, by path or by position. Each
 * write that changes a value raises ValueChanged, and MarkAsDeleted raises Deleted. The owning
 * table sets RowState as rows enter or leave its row collection, and SearchResultListView
 * subscribes to both events to refresh the row.
 */
using System;
using VimSearchUI.Common;
using EvteTo.VimServices.Search;
using QuabeVia.Utils;
using QuabeVia;
using EvteTo.SearchControls.Results;
using System.Drawing;

namespace VimSearchUI.Result
{
   public class SearchResultRow
   {
      private readonly IResultObject mMatchedObject;
      readonly Image mDefaultIcon;
      readonly SearchResultTable mTable;
      PropertyDescriptor[] mMatchedProperties;
      ReadOnlyList<PropertyValue> mProperties;

      public SearchResultTable Table
      {
         get { return mTable; }
      }
      public object this[SearchResultColumn column]
      {
         get { return this[column.PropertyInfo.PathSpec]; }
         set { this[column.PropertyInfo.PathSpec] = value; }
      }
      public object this[int index]
      {
         get
         {
            return this.ItemArray[index];
         }
         set 
         {
            // Position indexes into ItemArray, the repository's Values. The != test compares
            // object references, so a value is stored and announced only when a different instance
            // is given.
            if (this.ItemArray[index] != value)
            {
               this.ItemArray[index] = value;
               OnValueChanged(value);
            }
         }
      }

      private readonly Repository<PropertyPath, Object> mRepository = new Repository<PropertyPath, object>();

      public object this[PropertyPath path]
      {
         get { return this.mRepository[path]; }
         set 
         {
             // The old value is read first, so assigning the same reference again writes nothing
             // and raises no event.
             object oldValue = this.mRepository[path];
             if (oldValue != value)
             {
                 this.mRepository.AddItem(path, value);
                 OnValueChanged(value);
             }
         }
      }
      public object[] ItemArray
      {
          get {return this.mRepository.Values; }
      }
      public IResultObject MatchedObject
      {
         get { return mMatchedObject; }
      }
      public PropertyDescriptor[] MatchedProperties
      {
         get { return mMatchedProperties; }
         set { mMatchedProperties = value; }
      }
      public Image DefaultIcon
      {
         get { return mDefaultIcon; }
      }
      public SearchResultRow(SearchResultTable table, IResultObject matchedObject, Image icon)
      {
         mTable = table;
         mMatchedObject = matchedObject;
         mDefaultIcon = icon;
      }

      /// <summary>
      /// This is a public delegate field rather than an event, so outside code can also assign or
      /// invoke it directly.
      /// </summary>
      public EventHandler<ValueChangeEventArgs> ValueChanged;
      private void OnValueChanged(object newValue)
      {
          if (ValueChanged != null)
          {
              ValueChanged(this, new ValueChangeEventArgs(newValue));
          }
      }

      public EventHandler<EventArgs> Deleted;
      /// <summary>
      /// The flag is never cleared here, so only the first MarkAsDeleted call raises Deleted and
      /// later calls do nothing.
      /// </summary>
      bool _markAsDeleted;
      public void MarkAsDeleted()
      {
         if (!this._markAsDeleted)
         {
            this._markAsDeleted = true;

            OnDeleted();
         }
      }

      private void OnDeleted()
      {
         if (Deleted != null)
         {
            Deleted(this, EventArgs.Empty);
         }
      }

      SearchResultRowState _state;
      public SearchResultRowState RowState
      {
         get { return _state; }
         set { _state = value; }
      }
      public ReadOnlyList<PropertyValue> Properties
      {
         get { return mProperties; }
         set { mProperties = value; }
      }
   }
}
