
/*
 * Describes what to load: all entities, only server entities, or one given entity. The two shared
 * static specs cover the first two cases, and the public constructor covers the third.
 */
namespace VpxClient.Licensing.InMemoryModel
{
   public class LoadEntitiesSpec
   {
      public LoadEntitiesSpec(LicenseEntity entity)
      {
         mOptions = LoadOptions.LoadEntity;
         mEntity = entity;
      }

      private LoadEntitiesSpec(LoadOptions options)
      {
         mOptions = options;
      }

      /// <summary>
      /// Only meaningful for LoadEntity; on the shared specs this stays null, and the assert flags
      /// any other use.
      /// </summary>
      public LicenseEntity Entity
      {
         get
         {
            VpxDebug.Assert(mOptions == LoadOptions.LoadEntity);
            return mEntity;
         }
      }

      public LoadOptions Options
      {
         get
         {
            return mOptions;
         }
      }

      public enum LoadOptions 
      { 
         LoadAll, 
         LoadOnlyVCs,
         LoadEntity 
      }

      public static LoadEntitiesSpec LoadAllEntities = new LoadEntitiesSpec(LoadOptions.LoadAll);
      public static LoadEntitiesSpec LoadVCsEntities = new LoadEntitiesSpec(LoadOptions.LoadOnlyVCs);

      private readonly LicenseEntity mEntity;
      private readonly LoadOptions mOptions;

   }
}
