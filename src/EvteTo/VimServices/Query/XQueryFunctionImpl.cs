using System.Xml;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Wraps one function definition element; values are read from the XML on each access.
    ///
    /// Not for external use.
    /// </summary>
    internal class XQueryFunctionImpl : XQueryFunction {
        XmlNode _xml;

        internal XQueryFunctionImpl(XmlNode xml) {
            _xml = xml;
        }

        public string Name {
            get {
                return Utils.ValueForTagInNode(_xml, "name", false);
            }
        }

        public string Definition {
            get {
                return Utils.ValueForTagInNode(_xml, "body", false);
            }
        }

        /// <summary>
        /// One include element per function the definition calls; none gives an empty array.
        /// </summary>
        public string[] IncludeFunctionNames {
            get {
                return Utils.ValuesForTagInNode(_xml, "include", true);
            }
        }
    }
}
