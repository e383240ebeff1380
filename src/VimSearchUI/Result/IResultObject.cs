namespace VimSearchUI.Result
{
   /// <summary>
   /// The object a result row stands for, and what can be done to it from the result list.
   /// </summary>
   public interface IResultObject
   {
      Vmomi.ManagedEntity Entity { get; }

      bool CanRename { get; }

      /// <summary>
      /// Renames the object on the server; handler gets the finished call and state.
      /// </summary>
      void Rename(string name, AsyncOperationCompletionHandler handler, object state);
   }
}
