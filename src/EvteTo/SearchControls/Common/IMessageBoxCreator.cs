namespace EvteTo.SearchControls.Common {
   /// <summary>
   /// Summary description for IMessageBoxCreator.
   /// </summary>
   public interface IMessageBoxCreator {
      /// <summary>
      /// The result is a plain bool, with true meaning the user chose yes. No cancel outcome can be
      /// reported.
      /// </summary>
      bool AskYesNoQuestion(string title, string message);
   }
}
