/*
 * Feeds a query service answer through ChunkXmlReaderImpl, whole or in pieces, and turns the item
 * nodes into Match objects or a ResultSet. The reader keeps state between calls. Each Read takes
 * the next piece of text and returns only the items completed so far, so one reader must be given
 * the pieces in order. Read is a helper that returns the out array.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using EvteTo.VimServices.Query;
using EvteTo.VimServices.Query.Impl;
using QuabeVia.Utils;
using Xunit;
using Match = EvteTo.VimServices.Search.Impl.Match;

namespace VpxClient.Tests.Search
{
    /// <summary>
    /// Reading the query service's answer: its item elements, as they arrive, into matches whose
    /// ids name the found objects.
    /// </summary>
    public class ResultDocumentTests
    {
        /// <summary>
        /// Holds two top-level items, one with a nested item element, and a sibling named items.
        /// Only the two direct item elements should count.
        /// </summary>
        const string Answer =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
            "<resultSet xmlns:qs=\"urn:evteto:queryservice\">" +
            "<item qs:id=\"urn:vmomi:VirtualMachine:vm-12:server-1\"><name>web 01</name></item>" +
            "<item qs:id=\"urn:vmomi:HostSystem:host-7:server-1\"><name>esx</name><item>inner</item></item>" +
            "<items/>" +
            "</resultSet>";

        static XmlNode[] Read(ChunkXmlReader reader, string text)
        {
            XmlNode[] nodes;
            reader.Read(text, out nodes);
            return nodes;
        }

        [Fact]
        public void EachItemIsReadOnceWhereverTheAnswerIsCut()
        {
            // Tries every cut size from one character up to the whole text. Items split at any
            // point, including inside tags and names, must still be read exactly once.
            for (int size = 1; size <= Answer.Length; size++)
            {
                // Each size gets a new reader, since state left from one pass would carry into the
                // next.
                ChunkXmlReader reader = new ChunkXmlReaderImpl("resultSet", "item", Logger.Unknown);
                var found = new List<string>();
                for (int at = 0; at < Answer.Length; at += size)
                {
                    foreach (XmlNode node in Read(reader, Answer.Substring(at, Math.Min(size, Answer.Length - at))))
                    {
                        Match match = new Match(node);
                        // MoType, MoId and SourceId are the three parts of the qs:id that follow
                        // urn:vmomi.
                        found.Add(match.MoType + "/" + match.MoId + "/" + match.SourceId);
                    }
                }
                Assert.Equal(new[] { "VirtualMachine/vm-12/server-1", "HostSystem/host-7/server-1" }, found);
            }
        }

        [Fact]
        public void ItemsBecomeTheMatchesOfTheResultSet()
        {
            XmlNode[] nodes = Read(new ChunkXmlReaderImpl("resultSet", "item", Logger.Unknown), Answer);
            ResultSet results = new QueryResultDeserializerImpl().Desrialize(nodes);
            Assert.Null(results.Results.Error);
            Assert.Equal(2, results.Results.Matches.Count);
            // InnerText joins the item's text, which here is only the name.
            Assert.Equal("web 01", results.Results.Matches[0].InnerText);

            // The empty result set has an empty match list and no error, so callers can use it
            // with no null checks.
            ResultSet none = EvteTo.VimServices.Query.Utils.NewEmptyResultSet();
            Assert.Empty(none.Results.Matches);
            Assert.Null(none.Results.Error);
        }

        [Fact]
        public void BrokenItemsAndIdsOfAnotherShapeAreNotTakenForObjects()
        {
            ChunkXmlReader reader = new ChunkXmlReaderImpl("resultSet", "item", Logger.Unknown);
            // An item with an unclosed child throws XmlException instead of yielding a node.
            Assert.Throws<XmlException>(() => Read(reader, "<resultSet><item><a></item>"));

            XmlNode[] nodes = Read(new ChunkXmlReaderImpl("resultSet", "item", Logger.Unknown),
                                   "<resultSet><item qs:id=\"urn:vmomi:vm-12\"/></resultSet>");
            Match match = new Match(nodes[0]);
            Assert.Null(match.Uri);
            Assert.Null(match.MoId);
        }
    }
}
