namespace EvteTo.SearchControls.Views {
   /// <summary>
   /// Summary description for IAdvancedView.
   /// </summary>
   public interface IAdvancedView : IControlView, IFlatView {
      /// <summary>
      /// Gets the associated view
      /// </summary>
      ISearchPropertyContainerView SearchPropertyContainerView {
         // This is the container that holds the advanced property rows.
         get;
	  }

      /// <summary>
      /// Sets the toggle to indicate if the list has custom (i.e. user entered) text
      /// </summary>
      bool HasEnteredCustomText {
         // This flag marks whether the list holds user-entered text as opposed to a listed option.
         get;
		 set;
      }

      /// <summary>
      /// Sets the list of options
      /// </summary>
      void SetOptions(string[] values);

      /// <summary>
      /// Gets or Sets a toggle to indicate if new criteria can be added
      /// </summary>
      bool AllowAddCriterion {
         // This toggle indicates whether new criteria can be added.
         get;
		 set;
      }
   }
}
