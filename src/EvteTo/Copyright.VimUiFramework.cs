/*
 * Declares one internal class holding a single string constant, END_DATE.
 */
namespace EvteTo
{
    internal class Copyright
    {
        public const string END_DATE = "2010";
    }
}
