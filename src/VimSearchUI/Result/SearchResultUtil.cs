/*
 * Factory helpers for the result layer: they map an entity to its result object, choose a column
 * creator by provider type and create page builders. Each call constructs a new object.
 */
namespace VimSearchUI.Result
{
   using VimSearchUI.Result.Impl;
   using EvteTo.VimServices.Search;

   using QuabeVia;

   using VmomiSupport;
   using Vmomi = Vmomi;

   using VpxClientCommon;

   /// <summary>
   /// The search result util.
   /// </summary>
   internal class SearchResultUtil
   {
      /// <summary>
      /// Maps an entity to its result object by the first matching type; an entity of any other
      /// kind gets the plain one.
      /// </summary>
      public static IResultObject CreateResultObject(Vmomi.ManagedEntity entity)
      {
         IResultObject resultObject = null;

         System.Type type = entity.GetType();
         // The checks run in this order and the first assignable type wins, so a subtype of a
         // listed type maps like that type.
         if (typeof (Vmomi.VirtualMachine).IsAssignableFrom(type))
         {
            resultObject = new VirtualMachineResultObject(entity);
         }
         else if (typeof (Vmomi.HostSystem).IsAssignableFrom(type))
         {
            resultObject = new HostResultObject(entity);
         }
         else if (typeof (Vmomi.Folder).IsAssignableFrom(type))
         {
            resultObject = new FolderResultObject(entity);
         }
         else if (typeof (Vmomi.Datacenter).IsAssignableFrom(type))
         {
            resultObject = new DatacenterResultObject(entity);
         }
         else if (typeof (Vmomi.Datastore).IsAssignableFrom(type))
         {
            resultObject = new DatastoreResultObject(entity);
         }
         else if (typeof (Vmomi.Network).IsAssignableFrom(type))
         {
            resultObject = new NetworkResultObject(entity);
         }
         else
         {
            resultObject = new ManagedEntityResultObject(entity);
         }

         return resultObject;
      }
      
      public static IResultColumnCreator NewResultColumnCreator(System.Type type)
      {
         IResultColumnCreator creator;

         // Folder is matched by exact type, so a folder subtype falls through. Any type assignable
         // to Service gets the service creator, and everything else gets the path-named default.
         if (type == typeof (Vmomi.Folder))
         {
            creator = new FolderResultColumnCreatorImpl();
         }
         else if (typeof (Service).IsAssignableFrom(type))
         {
            creator = new VcIdResultColumnCreatorImpl();
         }
         else
         {
            creator = new DefaultResultColumnCreatorImpl();
         }

         return creator;
      }

      public static IResultPageBuilder NewResultBuilder()
      {
         // A fresh builder on each call, each with its own result set.
         return new ResultPageBuilderImpl();
      }
   }
}
