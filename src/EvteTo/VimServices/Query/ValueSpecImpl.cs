using System.Collections.Generic;
using System.Xml;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Wraps one value element of a parameter spec; values are read from the XML on each access.
    ///
    /// Not for external use.
    /// </summary>
    internal class ValueSpecImpl : ValueSpec {
        XmlNode _xml;

        internal ValueSpecImpl(XmlNode xml) {
            _xml = xml;
        }

        public string Label {
            get {
                return Utils.ValueForTagInNode(_xml, "label", false);
            }
        }

        public KeyValuePair<LanguageId, string>[] Literals {
            get {
                return Utils.ExtractLanguageSpecificValues(_xml, "literal");
            }
        }
    }
}
