/*
 * Reads one type mapping from an XML node on each access: type, alias, localized title and
 * per-language query expressions.
 */
using System.Xml;
using QuabeVia.Utils;


namespace EvteTo.VimServices.Query {
    internal class TypeMappingImpl : TypeMapping {
        XmlNode _xml;

        internal TypeMappingImpl(XmlNode xml) {
            _xml = xml;
        }
        public string Type {
            get {
                return Utils.ValueForTagInNode(_xml, "type", false);
            }
        }

        /// <summary>
        /// Falls back to Type when the alias lookup returns null.
        /// </summary>
        public string Alias {
            get {
                string alias = Utils.ValueForTagInNode(_xml, "alias", true);
                if (alias == null) {
                    alias = Type;
                }
                return alias;
            }
        }

        /// <summary>
        /// The title tag holds a resource name that is resolved through Resources.
        /// </summary>
        public string Title {
            get {
                string untranslatedTitle = Utils.ValueForTagInNode(_xml, "title", false);
                return Resources.GetMetadataString(untranslatedTitle);
            }
        }

        /// <summary>
        /// Taken from the expr entries each time it is read.
        /// </summary>
        public System.Collections.Generic.KeyValuePair<LanguageId, string>[] QueryExpressions {
            get {
                return Utils.ExtractLanguageSpecificValues(_xml, "expr");
            }
        }
    }
}
