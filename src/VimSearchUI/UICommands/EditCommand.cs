using VimSearchUI.Views;

namespace VimSearchUI.UICommands
{
   /// <summary>
   /// Opens the in-place edit of the selected row's name.
   /// </summary>
   internal class EditCommand : IUICommand
   {
      private readonly ResultList mResultList;

      public EditCommand(ResultList resultList)
      {
         mResultList = resultList;
      }

      public void Execute()
      {
         int selectedIndex = mResultList.SelectedIndex;
         if (selectedIndex >= 0)
         {
            mResultList.CreateTextBox(selectedIndex);
         }
      }
   }
}
