using VimSearchUI.Result;
using VimSearchUI.Views;

namespace VimSearchUI.UICommands
{
   /// <summary>
   /// Marks the rows of objects the server has deleted; the list greys them out.
   /// </summary>
   internal class DeleteCommand : IUICommand
   {
      private readonly SearchResultRow[] mRows;

      public DeleteCommand(ResultList resultList, SearchResultRow[] rows)
      {
         mRows = rows;
      }

      public void Execute()
      {
         foreach (SearchResultRow row in mRows)
         {
            row.MarkAsDeleted();
         }
      }
   }
}
