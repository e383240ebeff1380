namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// A child entity is named like any visual entity, and its Owner can be reassigned after
   /// creation.
   /// </summary>
   public interface ChildEntity : VisualEntity {
      /// <summary>
      /// Returns the configuration that owns this configuration
      /// </summary>
      PropertyOwner Owner {
         get;
		 set;
      }
   }
}
