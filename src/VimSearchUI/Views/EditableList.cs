using System.Collections.Generic;
using VimSearchUI.Result;

namespace VimSearchUI.Views
{
   /// <summary>
   /// A list whose rows can be selected and whose key column can be edited in place.
   /// </summary>
   public interface EditableList
   {
      IList<SearchResultRow> SelectedRows { get; }

      int SelectedIndex { get; }

      /// <summary>
      /// The column an in-place edit opens in.
      /// </summary>
      int DefaultInlineEditColumnIndex { get; set; }

      /// <summary>
      /// Whether the edit box in use is to be left without taking its text.
      /// </summary>
      bool EscapeEdit { get; set; }

      /// <summary>
      /// Opens the edit box on the key column of the row at selectedIndex.
      /// </summary>
      void CreateTextBox(int selectedIndex);

      void DoDisplayMessage(string message);
   }
}
