using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;
using Xunit;

namespace VpxClient.Tests.Search
{
    /// <summary>
    /// The search box text becomes the full-text terms of the query: words are wildcard terms,
    /// quoted phrases exact terms.
    /// </summary>
    public class TranslatorTests
    {
        [Theory]
        [InlineData("Web", "*web*")]
        [InlineData("web* *host", "web* *host")]
        [InlineData("\"my vm\" Web", "\"my vm\" *web*")]
        [InlineData("\"a+b*\"", "\"a\\+b\\*\"")]
        [InlineData("ab\"c", "*ab* *c*")]
        [InlineData("  a   b ", "*a* *b*")]
        [InlineData("", "")]
        public void SearchTextBecomesFullTextTerms(string searchText, string terms)
        {
            Translator translator = new XQuerySearchTextTranslatorImpl();
            Assert.Equal(terms, translator.Translate(searchText));
        }
    }
}
