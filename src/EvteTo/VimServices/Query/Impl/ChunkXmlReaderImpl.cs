using System.Collections.Generic;
using System.Text;
using System.Xml;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query.Impl {
    /// <summary>
    /// Reads a response of the form [declaration] &lt;header ...&gt; &lt;item&gt;...&lt;/item&gt; ... &lt;/header&gt;.
    /// Everything up to the end of the header's start tag is skipped; each complete item element
    /// is parsed inside a header element that declares the query service namespaces, so prefixed
    /// names such as qs:id and xlink:href resolve. Text after the last complete item is kept for
    /// the next call.
    /// </summary>
    class ChunkXmlReaderImpl : ChunkXmlReader {
        static readonly XmlNode[] sNoNodes = new XmlNode[0];

        readonly string _headerTag;
        readonly string _itemTag;
        readonly Logger _log;
        readonly StringBuilder _pending = new StringBuilder();
        bool _headerRead;
        string _declaration = string.Empty;

        public ChunkXmlReaderImpl(string headerTag, string itemTag, Logger log) {
            _headerTag = headerTag;
            _itemTag = itemTag;
            _log = log;
        }

        public void Read(string chunk, out XmlNode[] nodeList) {
            _pending.Append(chunk);
            string text = _pending.ToString();
            nodeList = sNoNodes;

            if (!_headerRead) {
                int headerStart = IndexOfTag(text, "<" + _headerTag, 0);
                int headerEnd = headerStart < 0 ? -1 : text.IndexOf('>', headerStart);
                if (headerEnd < 0) {
                    return;
                }
                _declaration = XmlUtils.FindDeclaration(text.Substring(0, headerStart));
                _headerRead = true;
                text = text.Substring(headerEnd + 1);
            }

            var items = new StringBuilder();
            int count = 0;
            int pos = 0;
            int start;
            while ((start = IndexOfTag(text, "<" + _itemTag, pos)) >= 0) {
                int end = ItemEnd(text, start);
                if (end < 0) {
                    break;
                }
                items.Append(text, start, end - start);
                count++;
                pos = end;
            }
            _pending.Length = 0;
            _pending.Append(text, pos, text.Length - pos);

            if (count == 0) {
                return;
            }

            string document = string.Format("{0}<{1} {2}>{3}</{1}>", _declaration, _headerTag,
                                            XmlUtils.NAMESPACE_DEFINITION, items);
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            try {
                doc.LoadXml(document);
            } catch (XmlException e) {
                _log.Trace(e);
                throw;
            }

            var nodes = new List<XmlNode>(count);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes) {
                if (node is XmlElement) {
                    nodes.Add(node);
                }
            }
            nodeList = nodes.ToArray();
        }

        /// <summary>
        /// Finds the start of a tag with exactly this name ("&lt;item" but not "&lt;items"). A match
        /// at the very end of the text counts, since the rest of its name has not arrived yet.
        /// </summary>
        static int IndexOfTag(string text, string tagStart, int from) {
            int index = text.IndexOf(tagStart, from, System.StringComparison.Ordinal);
            while (index >= 0) {
                int next = index + tagStart.Length;
                if (next >= text.Length) {
                    return index;
                }
                char c = text[next];
                if (char.IsWhiteSpace(c) || c == '>' || c == '/') {
                    return index;
                }
                index = text.IndexOf(tagStart, next, System.StringComparison.Ordinal);
            }
            return -1;
        }

        /// <summary>
        /// The position just after the element that starts at start, counting nested elements of
        /// the same name; -1 when the element is not complete yet.
        /// </summary>
        int ItemEnd(string text, int start) {
            int depth = 0;
            int i = start;
            while (i < text.Length) {
                int lt = text.IndexOf('<', i);
                int gt = lt < 0 ? -1 : text.IndexOf('>', lt);
                if (gt < 0) {
                    return -1;
                }
                if (IndexOfTag(text, "<" + _itemTag, lt) == lt) {
                    if (text[gt - 1] != '/') {
                        depth++;
                    } else if (depth == 0) {
                        return gt + 1;
                    }
                } else if (IndexOfTag(text, "</" + _itemTag, lt) == lt) {
                    depth--;
                    if (depth == 0) {
                        return gt + 1;
                    }
                }
                i = gt + 1;
            }
            return -1;
        }
    }
}
