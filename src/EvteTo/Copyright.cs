/*
 * Declares one internal string constant, END_DATE, for use within this assembly.
 */
namespace EvteTo {

   internal class Copyright {
      public const string END_DATE = "2010";
    }

}
