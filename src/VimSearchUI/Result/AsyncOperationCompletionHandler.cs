using QuabeVia;

namespace VimSearchUI.Result
{
   /// <summary>
   /// Called when an operation started on a result object has finished, with the state given
   /// when it was started.
   /// </summary>
   public delegate void AsyncOperationCompletionHandler(MethodInvocation invocation, object state);
}
