namespace EvteTo.VimServices.Search.InternalInterfaces
{
   /// <summary>
   /// Lexycal token type.
   /// </summary>
   internal enum TokenType
   {
      /// <summary>
      /// Quoted and regular text are told apart, so a quoted phrase can be read as a single token.
      /// </summary>
      Quoted,
      Regular
   }
}
