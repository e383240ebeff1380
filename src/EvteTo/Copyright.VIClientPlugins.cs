namespace EvteTo
{
   
   internal class Copyright
   {
      /// <summary>
      /// Public constant, so its value is copied into any assembly that reads it at build time.
      /// </summary>
      public const string END_DATE = "2010";
   }
}
