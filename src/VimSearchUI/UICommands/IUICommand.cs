namespace VimSearchUI.UICommands
{
   /// <summary>
   /// An action the result list carries out on its rows.
   /// </summary>
   internal interface IUICommand
   {
      void Execute();
   }
}
