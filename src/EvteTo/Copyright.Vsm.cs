/*
 * Exposes one string constant, END_DATE, to other code in EvteTo.
 */
namespace EvteTo {
	class Copyright {
		public const string END_DATE = "2010";
	}
}
