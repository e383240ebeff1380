/*
 * Parses small XML snippets into the search metadata types and checks what they yield. Element
 * wraps a string as the root element of a fresh XmlDocument. The other search tests reuse Element
 * through a static import to build their own mappings.
 */
using System.Collections.Generic;
using System.Xml;
using EvteTo.VimServices.Query;
using EvteTo.VimServices.Query.Impl;
using Xunit;
using QueryUtils = EvteTo.VimServices.Query.Utils;

namespace VpxClient.Tests.Search
{
    /// <summary>
    /// The search metadata: which query language each expression is written in, which command
    /// runs a query of that language, and what a missing tag does.
    /// </summary>
    public class MetadataTests
    {
        /// <summary>
        /// Throws XmlException on malformed text, because LoadXml does.
        /// </summary>
        internal static XmlElement Element(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        [Fact]
        public void ExpressionTypesNameTheQueryLanguages()
        {
            // The expressions are kept in document order. An untyped expression and one of an
            // unknown type both fall to Generic, while xquery, xq and url map to the naive,
            // optimized and URL languages.
            Constraint constraint = new ConstraintImpl(Element(
                "<constraint><id>byName</id>" +
                "<constraintExpr>any</constraintExpr>" +
                "<constraintExpr type=\"xquery\">naive</constraintExpr>" +
                "<constraintExpr type=\"xq\">optimized</constraintExpr>" +
                "<constraintExpr type=\"url\">naming</constraintExpr>" +
                "<constraintExpr type=\"sql\">other</constraintExpr></constraint>"));

            // Both the order and the repeated Generic key survive, so QueryExpressions behaves as
            // a list of pairs rather than a dictionary.
            Assert.Equal(new[] {
                    new KeyValuePair<LanguageId, string>(LanguageId.Generic, "any"),
                    new KeyValuePair<LanguageId, string>(LanguageId.NaiveXQuery, "naive"),
                    new KeyValuePair<LanguageId, string>(LanguageId.OptimizedXQuery, "optimized"),
                    new KeyValuePair<LanguageId, string>(LanguageId.Url, "naming"),
                    new KeyValuePair<LanguageId, string>(LanguageId.Generic, "other") },
                constraint.QueryExpressions);
        }

        [Theory]
        [InlineData(LanguageId.NaiveXQuery, typeof(XQueryCommand))]
        [InlineData(LanguageId.OptimizedXQuery, typeof(XQueryCommand))]
        [InlineData(LanguageId.Url, typeof(NamingQueryCommand))]
        [InlineData(LanguageId.Generic, typeof(NamingQueryCommand))]
        public void XQueriesArePostedAndOtherQueriesGoByName(LanguageId language, System.Type command)
        {
            // Both XQuery variants give an XQueryCommand, and the URL and generic languages give a
            // NamingQueryCommand. Either way, the text is kept unchanged in Query.
            QueryWebCommand query = QueryUtils.CreateQueryCommand(language, null, null, "text");
            Assert.IsType(command, query);
            Assert.Equal("text", query.Query);
        }

        [Fact]
        public void AMissingRequiredTagIsInvalidMetadataAndAMissingOptionalOneIsNull()
        {
            Constraint constraint = new ConstraintImpl(Element("<constraint><id>byName</id></constraint>"));
            // Building the constraint succeeds; the missing target tag only throws once Target is
            // read.
            Assert.Throws<InvalidConstraintMetadata>(() => constraint.Target);
            // With true as its last argument, a missing tag gives null rather than an exception.
            Assert.Null(QueryUtils.ValueForTagInNode(Element("<join/>"), "expr", true));
            // A constraint without parameters gives an empty collection, not null.
            Assert.Empty(constraint.ParameterSpec);
        }
    }
}
