using System;

namespace VmomiSupport {
   /// <summary>
   /// How a login ended: Error is null when it succeeded.
   /// </summary>
   public class LoginCompletedEventArgs : EventArgs {
      private readonly Exception mError;

      public LoginCompletedEventArgs(Exception error) {
         mError = error;
      }

      public Exception Error {
         get { return mError; }
      }
   }
}
