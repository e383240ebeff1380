/*
 * Holds one string constant, END_DATE, in an internal class.
 */
namespace EvteTo {
    class Copyright {
        public const string END_DATE = "2010";
    }
}
