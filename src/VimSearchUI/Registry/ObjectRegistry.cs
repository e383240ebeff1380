namespace VimSearchUI.Registry
{
   /// <summary>
   /// The objects the search screens take from the client, one registered per interface type.
   /// </summary>
   internal interface ObjectRegistry
   {
      void Register<T>(object implementator) where T : class;

      void Unregister<T>() where T : class;

      T GetInstance<T>() where T : class;
   }
}
