using System.Xml;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Wraps one returnField element of a constraint; values are read from the XML on each access.
    ///
    /// Not for external use.
    /// </summary>
    internal class ReturnSpecImpl : ReturnSpec {
        XmlElement _xml;

        internal ReturnSpecImpl(XmlElement xml) {
            _xml = xml;
        }

        public string ProviderId {
            get {
                return Utils.ValueForTagInNode(_xml, "provider", false);
            }
        }

        public string Name {
            get {
                return Utils.ValueForTagInNode(_xml, "name", false);
            }
        }
    }
}
