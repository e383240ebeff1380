using System;

namespace EvteTo.SearchControls.Notification {
   /// <summary>
   /// Summary description for ITokenPublisher.
   /// </summary>
   public interface ITokenPublisher {
      /// <summary>
      /// Signals the token value changed
      /// </summary>
      event EventHandler<EventArgs> TokenValueChanged;

      /// <summary>
      /// Signals the token editing is complete (i.e. enter keystroke)
      /// </summary>
      event EventHandler<EventArgs> TokenEnterPressed;
   }
}
