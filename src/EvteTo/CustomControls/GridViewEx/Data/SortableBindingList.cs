/*
 * Adds sorting to BindingList<T>. ApplySortCore orders a snapshot of the items with a stable LINQ
 * sort through ValueComparer, refills the list with change events muted, and raises one Reset. The
 * Core properties report the last sort to a bound grid, and ITypedList makes binding read the
 * properties of T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EvteTo.CustomControls.GridViewEx.Data
{
   /// <summary>
   /// A binding list a grid can sort by a property (values compared as IComparable, else as
   /// text); the sort is stable. A grid binds its columns to the properties of T, whatever type
   /// the items are (a list of a base type may hold derived items with more properties).
   /// </summary>
   public class SortableBindingList<T> : BindingList<T>, ITypedList
   {
      private PropertyDescriptor mSortProperty;
      private ListSortDirection mSortDirection;
      private bool mSorted;

      public SortableBindingList()
      {
      }

      public SortableBindingList(IList<T> list)
         : base(list)
      {
      }

      protected override bool SupportsSortingCore
      {
         get { return true; }
      }

      protected override bool IsSortedCore
      {
         get { return mSorted; }
      }

      protected override PropertyDescriptor SortPropertyCore
      {
         get { return mSortProperty; }
      }

      protected override ListSortDirection SortDirectionCore
      {
         get { return mSortDirection; }
      }

      protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
      {
         mSortProperty = property;
         mSortDirection = direction;
         // OrderBy and OrderByDescending keep equal keys in their current order, so sorting by a
         // second column keeps the earlier order among ties.
         List<T> sorted = direction == ListSortDirection.Ascending
            ? Items.OrderBy(x => property.GetValue(x), ValueComparer.Instance).ToList()
            : Items.OrderByDescending(x => property.GetValue(x), ValueComparer.Instance).ToList();
         // Events are muted while refilling, so a bound grid sees one Reset instead of a clear
         // followed by one add per item. The finally block restores the earlier setting even if an
         // Add throws.
         bool raise = RaiseListChangedEvents;
         RaiseListChangedEvents = false;
         try
         {
            ClearItems();
            foreach (T item in sorted)
            {
               Add(item);
            }
         }
         finally
         {
            RaiseListChangedEvents = raise;
         }
         mSorted = true;
         OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
      }

      protected override void RemoveSortCore()
      {
         // Only the flags are reset; the items stay in their last sorted order.
         mSorted = false;
         mSortProperty = null;
      }

      public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
      {
         // The listAccessors argument is ignored, so nested lists get no separate description.
         return TypeDescriptor.GetProperties(typeof(T));
      }

      public string GetListName(PropertyDescriptor[] listAccessors)
      {
         return typeof(T).Name;
      }

      private sealed class ValueComparer : IComparer<object>
      {
         public static readonly ValueComparer Instance = new ValueComparer();

         public int Compare(object a, object b)
         {
            if (a == null || b == null)
            {
               // Nulls sort first in ascending order, and two nulls compare as equal.
               return a == null ? (b == null ? 0 : -1) : 1;
            }
            IComparable comparable = a as IComparable;
            // Values of the same type that implement IComparable compare natively; values of mixed
            // types fall back to text.
            if (comparable != null && a.GetType() == b.GetType())
            {
               return comparable.CompareTo(b);
            }
            // Example: int 10 and int 9 compare as numbers, but int 10 and string "9" compare as
            // text, which puts "10" first.
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
         }
      }
   }
}
