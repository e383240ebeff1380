namespace EvteTo.SearchControls.States {

   /// <summary>
   /// Represents a search state
   /// </summary>
   /// <remarks>Implements the 'state' pattern</remarks>
   public interface SearchState {
      /// <summary>
      /// Notifies me that a search needs to happen
      /// </summary>
      void Search();

      /// <summary>
      /// Updates the presentation state
      /// </summary>
      void UpdateView();
   }
}
