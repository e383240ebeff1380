namespace EvteTo.SearchControls.Configuration {
   public interface VisualEntity {
      /// <summary>
      /// Gets or sets the unique name of the visual entity
      /// </summary>
      string Name {
         // Name is documented as unique, while DisplayName is the shown text.
         get;
		 set;
      }

      /// <summary>
      /// Gets or sets the display name of the visual entity
      /// </summary>
      string DisplayName {
         get;
		 set;
      }

      /// <summary>
      /// Gets or sets user data
      /// </summary>
      object Tag {
         get;
		 set;
      }

      /// <summary>
      /// TypeName has no documented meaning here.
      /// </summary>
      string TypeName
      {
         get;
         set;
      }
   }
}
