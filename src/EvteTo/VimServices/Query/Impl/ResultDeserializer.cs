using System.Xml;

namespace EvteTo.VimServices.Query.Impl {
    /// <summary>
    /// Turns the item nodes read from a query response into a result set.
    /// </summary>
    interface ResultDeserializer {
        ResultSet Desrialize(XmlNode[] itemNodes);
    }
}
