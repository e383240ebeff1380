namespace EvteTo.SearchControls.Common {
   /// <summary>
   /// Summary description for IInitializedState.
   /// </summary>
   public interface IInitializedState {
      /// <summary>
      /// This is read-only for callers, so whatever implements it decides when the flag becomes
      /// true.
      /// </summary>
      bool Initialized { get; }
   }
}
