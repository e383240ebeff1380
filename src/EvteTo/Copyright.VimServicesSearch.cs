namespace EvteTo
{
   internal class Copyright
   {
      /// <summary>
      /// Holds a single constant string and defines no other members.
      /// </summary>
      public const string END_DATE = "2010";
   }
}
