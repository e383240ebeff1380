/*
 * Defines the immutable tokens produced by the search text lexer. Each token holds the text it was
 * built with and a token type, Regular or Quoted, which is fixed by the concrete class. The
 * translator picks its translation rule from that type.
 */
#region

using EvteTo.VimServices.Search.InternalInterfaces;

#endregion

namespace EvteTo.VimServices.Search.Impl
{
    #region RegularToken type

    internal class RegularSearchToken : SearchTokenBase
    {
        public RegularSearchToken(string text) : base(text, TokenType.Regular)
        {
        }
    }

    #endregion

    #region QuotedToken

    internal class QuotedSearchToken : SearchTokenBase
    {
        public QuotedSearchToken(string text) : base(text, TokenType.Quoted)
        {
        }
    }

    #endregion

    #region Base token type

    /// <summary>
    /// Stores the text and type once at construction, and both are read-only afterwards. The text
    /// is kept exactly as given; any trimming is done by the lexer states before the token is
    /// built.
    /// </summary>
    internal abstract class SearchTokenBase : Token
    {
        #region Construction

        public SearchTokenBase(string text, TokenType tokenType)
        {
            _text = text;
            _tokenType = tokenType;
        }

        #endregion

        #region Instance state

        private readonly string _text;
        private readonly TokenType _tokenType;

        #endregion

        #region Token implementation

        public TokenType TokenType
        {
            get { return _tokenType; }
        }

        public string Text
        {
            get { return _text; }
        }

        #endregion
    }

    #endregion
}
