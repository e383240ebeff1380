using System.Collections;

namespace VimSearchUI.Views
{
   /// <summary>
   /// A list that sorts its rows when a column header is clicked.
   /// </summary>
   public interface SortedList
   {
      /// <summary>
      /// Turns sorting back on, sorted by the column at index (-1: as the rows are).
      /// </summary>
      void EnableSorting(int index);

      /// <summary>
      /// Turns sorting off; gives the comparer that sorted the rows until now.
      /// </summary>
      IComparer DisableSorting();
   }
}
