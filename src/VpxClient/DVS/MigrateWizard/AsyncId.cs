namespace VpxClient.DVS.MigrateWizard
{
   /// <summary>
   /// The AsyncId associated with a AsyncHostView.
   /// </summary>
   public class AsyncId
   {
      /// <summary>
      /// The constructor always overwrites this default, and the setter lets the flag change later.
      /// </summary>
      private bool mUseSearchService = false;

      /// <param name="useSearchService">whether to use Search Service to find all hosts</param>
      public AsyncId(bool useSearchService)
      {
         this.mUseSearchService = useSearchService;
      }

      public bool UseSearchService
      {
         get
         {
            return mUseSearchService;
         }
         set
         {
            // Callers should read the flag at the time of use, since it may change after
            // construction.
            this.mUseSearchService = value;
         }
      }
   }
}
