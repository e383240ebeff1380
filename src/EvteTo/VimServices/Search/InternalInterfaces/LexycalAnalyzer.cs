using EvteTo.VimServices.Search.InternalInterfaces;

namespace EvteTo.VimServices.Search.InternalInterfaces
{
   /// <summary>
   /// Lexycal analyzer
   /// </summary>
   internal interface LexycalAnalyzer
   {
      /// <summary>
      /// Converts given source text into lexycal tokens for later processing.
      /// </summary>
      /// <param name="sourceText">THe source text to convert into lexycal tokens.</param>
      Token[] Analyze(string sourceText);
   }
}
