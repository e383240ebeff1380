namespace EvteTo {
   class Copyright {
      /// <summary>
      /// A const string, so its value is copied into any code that references it.
      /// </summary>
      public const string END_DATE = "2010";
   }
}
