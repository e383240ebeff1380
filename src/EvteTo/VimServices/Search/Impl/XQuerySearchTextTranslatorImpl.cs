/*
 * Turns free search text into a query string: the lexer splits the text into tokens, each token is
 * rewritten by a rule chosen by its type, and the results are joined with single spaces. Quoted
 * tokens become exact phrases with + and * escaped. Regular tokens are lowercased and wrapped in *
 * wildcards.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using EvteTo.VimServices.Search.InternalInterfaces;

#endregion

namespace EvteTo.VimServices.Search.Impl
{
    internal class XQuerySearchTextTranslatorImpl : Translator
    {
        #region Construction

        public XQuerySearchTextTranslatorImpl()
        {
            _analyzer = new XQuerySearchTextLexycalAnalyzerImpl();

            _translationRules.Add(TokenType.Quoted, new ExactMatchRule());
            _translationRules.Add(TokenType.Regular, new WildCardRule());
        }

        #endregion

        #region Instance state

        private readonly LexycalAnalyzer _analyzer;
        private readonly IDictionary<TokenType, TranslationRule> _translationRules =
            new Dictionary<TokenType, TranslationRule>();

        #endregion

        /// <summary>
        /// Token types without a registered rule fall back to a rule that returns the text
        /// unchanged.
        /// </summary>
        private TranslationRule FindTranslationRule(Token token)
        {
            if (_translationRules.ContainsKey(token.TokenType))
            {
                return _translationRules[token.TokenType];
            }

            return new DefaultRule();
        }

        #region Implementation of TermsTranslator

        /// <summary>
        /// Each result is prefixed with a space, and the final Trim drops the leading one. For
        /// example, the input "a+b" Foo (with its quotes) gives "a\+b" *foo*, and empty input gives
        /// an empty string.
        /// </summary>
        public string Translate(string sourceText)
        {
            {
                Token[] tokens = _analyzer.Analyze(sourceText);
                var sb = new StringBuilder();

                foreach (Token token in tokens)
                {
                    TranslationRule rule = FindTranslationRule(token);
                    string res = rule.Apply(token.Text);
                    sb.AppendFormat(" {0}", res);
                }

                return sb.ToString().Trim();
            }
        }

        #endregion
    }

    #region Nested type: DefaultRule

    internal class DefaultRule : TranslationRule
    {
        #region Implementation of TranslationRule

        public string Apply(string text)
        {
            return text;
        }

        #endregion
    }

    internal class ExactMatchRule : TranslationRule
    {
        #region Construction

        static ExactMatchRule()
        {
            xHiveEscapePattern = new System.Text.RegularExpressions.Regex(@"[+*]",
                                                                          System.Text.RegularExpressions.RegexOptions.Compiled);
        }

        #endregion

        #region Instance state

        private const string xHiveReplacementPattern = @"\$0";
        private static readonly System.Text.RegularExpressions.Regex xHiveEscapePattern;

        #endregion

        #region Implementation of TranslationRule

        /// <summary>
        /// In .NET replacement patterns a backslash is literal and $0 stands for the whole match,
        /// so each + or * gains a preceding backslash. The text is then wrapped in double quotes,
        /// so a*b becomes "a\*b".
        /// </summary>
        public string Apply(string text)
        {
            string strRes = xHiveEscapePattern.Replace(text, xHiveReplacementPattern);
            return string.Format(@"""{0}""", strRes);
        }

        #endregion
    }

    internal class WildCardRule : TranslationRule
    {
        #region Implementation of TranslationRule

        /// <summary>
        /// Lowercasing uses the current culture. A term that already starts or ends with * is left
        /// as typed, so foo* stays foo*, while Foo becomes *foo*.
        /// </summary>
        public string Apply(string text)
        {
            text = text.ToLower();
            // NOTE: xHive escapes aggregation char "*", so we must not write \* here
            if (!text.StartsWith("*") && !text.EndsWith("*"))
            {
                return string.Format("*{0}*", text);
            }

            return text;
        }

        #endregion
    }

    #endregion
}
