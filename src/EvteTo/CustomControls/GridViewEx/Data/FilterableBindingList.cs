using System.Collections;
using System.ComponentModel;

namespace EvteTo.CustomControls.GridViewEx.Data
{
   /// <summary>
   /// The items of a source list that pass Filter, kept up to date when the source changes or
   /// ApplyFilter is called. Sorting passes to the source.
   /// </summary>
   public class FilterableBindingList : BindingList<object>
   {
      private readonly IBindingList mSource;
      private StringPropertyFilter mFilter;

      public FilterableBindingList(IBindingList source)
      {
         mSource = source;
         mSource.ListChanged += OnSourceListChanged;
         ApplyFilter();
      }

      public StringPropertyFilter Filter
      {
         get { return mFilter; }
         set
         {
            mFilter = value;
            ApplyFilter();
         }
      }

      /// <summary>
      /// A changed item is passed on as the change of its row (a grid would otherwise write the
      /// edited value back while rebuilding, changing the item again); other changes refilter.
      /// </summary>
      private void OnSourceListChanged(object sender, ListChangedEventArgs e)
      {
         int index = e.ListChangedType == ListChangedType.ItemChanged ? IndexOf(mSource[e.NewIndex]) : -1;
         if (index >= 0)
         {
            ResetItem(index);
         }
         else
         {
            ApplyFilter();
         }
      }

      /// <summary>
      /// Rebuilds the list from the source with the items the filter lets through.
      /// </summary>
      public void ApplyFilter()
      {
         bool raise = RaiseListChangedEvents;
         RaiseListChangedEvents = false;
         try
         {
            ClearItems();
            foreach (object item in mSource)
            {
               if (mFilter == null || mFilter.Matches(item))
               {
                  Add(item);
               }
            }
         }
         finally
         {
            RaiseListChangedEvents = raise;
         }
         ResetBindings();
      }

      protected override bool SupportsSortingCore
      {
         get { return mSource.SupportsSorting; }
      }

      protected override bool IsSortedCore
      {
         get { return mSource.IsSorted; }
      }

      protected override PropertyDescriptor SortPropertyCore
      {
         get { return mSource.SortProperty; }
      }

      protected override ListSortDirection SortDirectionCore
      {
         get { return mSource.SortDirection; }
      }

      protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
      {
         mSource.ApplySort(property, direction);
      }
   }
}
