namespace VimSearchUI.Result.Impl {
   abstract partial class ResultObjectBase<T> {
      /// <summary>
      /// The entity of the row, as the type of object this result object stands for.
      /// </summary>
      protected T ManagedEntity {
         get { return (T)_managedEntity; }
      }
   }
}
