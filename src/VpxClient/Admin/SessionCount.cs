namespace VpxClient.Admin
{
   /// <summary>
   /// Holds the numbers of sessions.
   /// </summary>
   public struct SessionCount
   {
      /// <summary>
      /// Total is kept as its own field and is not worked out from Active and Idle here.
      /// </summary>
      public int Total;
      public int Active;
      public int Idle;
   }
}
