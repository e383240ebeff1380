using EvteTo.SearchControls.Views;
using VimSearchUI.Result;

namespace VimSearchUI.Views
{
   /// <summary>
   /// A list of the rows of one result table, a column per table column, sortable by column.
   /// </summary>
   public interface ResultList : EditableList, SortedList, IControlView
   {
      SearchResultTable Table { get; }

      int Count { get; }

      string SortedColumnProp { get; }

      void AddRow(SearchResultRow resultRow);

      void AddColumn(SearchResultColumn resultColumn);

      void ClearAll();

      /// <summary>
      /// Sorts by the column at columnIndex; null sorts by the table's SortedBy column, a
      /// negative index does nothing.
      /// </summary>
      void SortBy(int? columnIndex);

      void BeginUpdate();

      void EndUpdate();
   }
}
