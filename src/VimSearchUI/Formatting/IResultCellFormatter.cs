using System.Collections.Generic;
using System.Drawing;
using VimSearchUI.Result;

namespace VimSearchUI.Formatting
{
   /// <summary>
   /// Formats the cells of a column: the text of a row's value and which of its images goes
   /// with it.
   /// </summary>
   public interface IResultCellFormatter
   {
      /// <summary>
      /// The images a cell may show, in the order of the cells' image indexes.
      /// </summary>
      IList<Image> PossibleImages { get; }

      ResultCell FormatCell(SearchResultRow row, SearchResultColumn column);
   }
}
