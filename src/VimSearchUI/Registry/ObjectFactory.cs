/*
 * Static entry point to one shared ObjectRegistryImpl; each method forwards to it, so
 * registrations made anywhere are visible to every later GetInstance call.
 */
namespace VimSearchUI.Registry
{
   public static class ObjectFactory
   {
      #region Static read only data

      static readonly ObjectRegistry _registry = new Impl.ObjectRegistryImpl();

      #endregion

      #region Static Methods

      public static T GetInstance<T>() where T : class
      {
         return _registry.GetInstance<T>();
      }

      public static void NewType<T>(object implementator) where T : class
      {
         _registry.Register<T>( implementator );
      }

      public static void DeleteType<T>() where T : class
      {
         _registry.Unregister<T>();
      }

      #endregion
   }
}
