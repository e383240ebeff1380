using System;
using QuabeVia;
using VimSearchUI.Result;
using VimSearchUI.Views;

namespace VimSearchUI.UICommands
{
   /// <summary>
   /// Renames the object of the list's selected row, as edited in place; once the server has
   /// renamed it the row's name cell shows the new name. A name the object rejects, or a failed
   /// rename, is shown as a message of the list.
   /// </summary>
   internal class RenameCommand : IUICommand
   {
      private readonly ResultList mResultList;
      private readonly string mNewName;

      public RenameCommand(ResultList resultList, string newName)
      {
         mResultList = resultList;
         mNewName = newName;
      }

      public void Execute()
      {
         if (mResultList.SelectedRows.Count == 0)
         {
            return;
         }
         SearchResultRow row = mResultList.SelectedRows[0];
         try
         {
            row.MatchedObject.Rename(mNewName, OnRenamed, row);
         }
         catch (ArgumentException e)
         {
            mResultList.DoDisplayMessage(e.Message);
         }
      }

      private void OnRenamed(MethodInvocation invocation, object state)
      {
         if (invocation.Error != null)
         {
            mResultList.DoDisplayMessage(invocation.Error.Message);
            return;
         }
         SearchResultRow row = (SearchResultRow)state;
         SearchResultColumn nameColumn = Common.Utils.GetNameColumn(row.Table);
         if (nameColumn != null)
         {
            row[nameColumn] = mNewName;
         }
      }
   }
}
