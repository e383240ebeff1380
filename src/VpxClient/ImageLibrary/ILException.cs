using System;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A call to a media library failed: the library could not be reached or refused the
   /// request. The message is the one shown to the user.
   /// </summary>
   public class ILException : Exception
   {
      public ILException(string message)
         : base(message)
      {
      }

      public ILException(string message, Exception innerException)
         : base(message, innerException)
      {
      }
   }
}
