using System.Xml;

namespace EvteTo.VimServices.Query.Impl {
    /// <summary>
    /// Reads a query response piece by piece and hands out each item element once it is complete.
    /// </summary>
    interface ChunkXmlReader {
        /// <summary>
        /// Adds the text to what was read before and gives the items completed by it, in document
        /// order; an item cut off at the end of the text waits for the next call.
        /// </summary>
        void Read(string chunk, out XmlNode[] nodeList);
    }
}
