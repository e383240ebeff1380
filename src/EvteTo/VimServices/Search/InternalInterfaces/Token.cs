using EvteTo.VimServices.Search.Impl;

namespace EvteTo.VimServices.Search.InternalInterfaces
{
   /// <summary>
   /// Internal interface implemented by lexycal token.
   /// </summary>
   internal interface Token
   {
      /// <summary>
      /// Token type.
      /// </summary>
      TokenType TokenType { get; }


      /// <summary>
      /// Source text, the token was obtained from.
      /// </summary>
      string Text { get; }
   }
}
