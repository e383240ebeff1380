using System;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The library gives dates as milliseconds since INITIAL_DATE (UTC).
   /// </summary>
   public static class SerializationConsts
   {
      public static readonly DateTime INITIAL_DATE = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
   }
}
